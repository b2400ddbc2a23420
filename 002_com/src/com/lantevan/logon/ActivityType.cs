/*
 * Kinds of Activity, which Activity sends and reads as plain 32-bit integers.
 */
namespace com.lantevan.logon {
  public enum ActivityType {
    /// <summary>
    /// Members travel by number, so renumbering breaks the other side.
    /// </summary>
    FreeKeyCount = 1,
    TitleExp = 2,
    Damage = 3,
    BossRate = 4,
    WPCost = 5,
    Coins = 6,
    Exp = 7,
    ShopDiscount = 8,
    WeaponUpgradeStone = 9,
    StoneRate = 10,
    MaterialRate = 11,
    CoinsRate = 12,
    RefulePoint = 13,
    FriendPoint = 14,
  }
}
