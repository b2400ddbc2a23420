/// <summary>
/// Gun families. A gun id encodes its family as id % 1000 / 100 - 1 (1101 is a machine gun).
/// </summary>
public enum GunCategory
{
	MachineGun,
	FlameGun,
	GrenadeGun,
	LaserGun,
	// The machine gun's other name (GoodsGunView).
	Rifle = MachineGun
}
