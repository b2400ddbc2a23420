/*
 * Codes for RequestUpdateWP field 2, sent as I32; Read casts unchecked integers.
 */
namespace com.lantevan.battle {
  public enum UpdateWPType {
    FullWP = 1,
    FullWPFree = 2,
    UpdateWP = 3,
  }
}
