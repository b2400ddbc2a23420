/*
 * Enum with no named members; RequestEquipGun casts any integer it reads to it.
 */
namespace com.lantevan.gun {
  public enum GunFamily {
  }
}
