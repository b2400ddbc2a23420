/*
 * Bind targets that BindRequest sends as a 32-bit integer.
 */
namespace com.lantevan.logon {
  public enum BindType {
    Facebook = 1,
    GooglePlus = 2,
  }
}
