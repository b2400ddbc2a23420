/*
 * Two result codes numbered from 1, so the default value 0 has no name.
 */
namespace com.lantevan.iap {
  public enum IAPResult {
    Invalid = 1,
    Valid = 2,
  }
}
