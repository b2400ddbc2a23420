/// <summary>
/// The screen edge a spot lies beyond.
/// </summary>
public enum ZombieSpotDirection
{
	Left,
	Right,
	Top,
}
