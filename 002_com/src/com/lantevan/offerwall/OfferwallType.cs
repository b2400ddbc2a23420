/*
 * Offerwall kinds, which ReqCompleteOfferwall reads and writes as a plain 32-bit integer.
 */
namespace com.lantevan.offerwall {
  public enum OfferwallType
  {
    Tapjoy = 1,
  }
}
