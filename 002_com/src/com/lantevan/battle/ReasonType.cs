/*
 * Reason codes, sent as an i32 in RequestAdd's reason field.
 */
namespace com.lantevan.battle {
  /// <summary>
  /// Declares no named values; Read casts any received integer into it.
  /// </summary>
  public enum ReasonType {
  }
}
