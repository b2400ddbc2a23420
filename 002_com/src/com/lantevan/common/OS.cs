/*
 * Platform codes RequestAssetVersion sends as I32 field 1; only Android exists.
 */
namespace com.lantevan.common {
  public enum OS {
    Android = 1,
  }
}
