// The start's stand-in for the Gacha scene file (see Scenes.cs).
namespace Player
{
	public static partial class Scenes
	{
		// The casino: its manager builds the screen and starts its flow in Awake; the back key
		// returns to the scene before.
		const string Gacha = """
		{
			"GachaManager": { "GachaManager": {} },
			"BackController": { "BackController": {} }
		}
		""";
	}
}
