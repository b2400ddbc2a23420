/// <summary>
/// Armour kinds, in the order of the zombie table's armorType column.
/// </summary>
public enum ZombieArmor
{
	None,
	Cloth,
	Iron,
	Leather,
}
