/*
 * Enum with no named members; RequestUpgradeGunTec casts any integer it reads to it.
 */
namespace com.lantevan.gun {
  public enum GunTechFamilies {
  }
}
