/// <summary>
/// The three colours a tip can take: white, red or golden.
/// </summary>
public enum TipsColor
{
	White,
	Red,
	Golden
}
