/// <summary>
/// Three named values, Attack, Defense and Support, with ordinals 0 to 2.
/// </summary>
public enum DeviceCategory
{
	Attack,
	Defense,
	Support,
}
