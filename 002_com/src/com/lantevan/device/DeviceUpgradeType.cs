/*
 * Upgrade tiers that RequestUpgradeDevice writes as I32 field 3; numbering starts at 1.
 */
namespace com.lantevan.device {
  public enum DeviceUpgradeType {
    Low = 1,
    Middle = 2,
    High = 3,
  }
}
