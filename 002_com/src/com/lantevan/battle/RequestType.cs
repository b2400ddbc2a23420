/*
 * Declares RequestType with no named members; values come only from casts.
 */
namespace com.lantevan.battle {
  public enum RequestType {
  }
}
