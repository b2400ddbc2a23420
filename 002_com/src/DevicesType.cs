/// <summary>
/// The devices, by their script names; the names key DeviceZombieControl's lists.
/// </summary>
public enum DevicesType
{
	Battery,
	BatteryShoke,
	BattetyLaser,
	Radiator,
	Sniper,
	Spikeweed,
	Tank,
	StrengthDevice,
	VirusAlphaDiffuser,
	VirusBetaDiffuser,
	VirusGamaDiffuser,
}
