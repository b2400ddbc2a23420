/// <summary>
/// The side of a device card that faces the player: Positive the front, Negative the back.
/// </summary>
public enum CardState
{
	Positive,
	Negative
}
