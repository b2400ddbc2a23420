/*
 * Cost kinds a Commodity carries, serialized as 32-bit integer codes.
 */
namespace com.lantevan.shop {
  public enum CostType
  {
    Coin = 1,
    UpgradeStone = 2,
    FriendPoint = 3,
    SoulStone = 4,
  }
}
