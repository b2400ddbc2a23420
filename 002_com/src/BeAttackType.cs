/// <summary>
/// The kind of a hit. The gun kinds share their values with GunCategory (Zombie casts one to the
/// other for the combo); Melee is a zombie's own attack.
/// </summary>
public enum BeAttackType
{
	Normal,
	Flame,
	Hurl,
	Laser,
	Melee
}
