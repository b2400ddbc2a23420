/// <summary>
/// Kind of a hit. The gun kinds keep GunCategory's values, which the combo casts to.
/// </summary>
public enum BeAttackType
{
	Normal = 0,
	Flame = 1,
	Hurl = 2,
	Laser = 3,
	Melee = 4,
}
