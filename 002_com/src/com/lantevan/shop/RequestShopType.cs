/*
 * Request kinds for RequestShopInfo, written as 32-bit integer codes from one.
 */
namespace com.lantevan.shop {
  public enum RequestShopType
  {
    ShopInfo = 1,
    UpdateShopInfo = 2,
    GachaInfo = 3,
    DiamondsInfo = 4,
  }
}
