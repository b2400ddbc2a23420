/*
 * Commodity kinds, read and written by Commodity as 32-bit integer codes.
 */
namespace com.lantevan.shop {
  public enum CommodityType
  {
    Coin = 1,
    Diamond = 2,
    UpgradeStone = 3,
    Ticket = 4,
    Gun = 5,
    NormalMaterial = 6,
    KeyMaterial = 7,
    Title = 8,
  }
}
