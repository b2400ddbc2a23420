// The start's stand-in for the WeaponCenter scene file (see Scenes.cs).
namespace Player
{
	public static partial class Scenes
	{
		// The weapon technology: its manager builds the screen and starts its flow in Awake; the
		// back key returns to the scene before.
		const string WeaponCenter = """
		{
			"WeaponUIManager": { "WeaponUIManager": {} },
			"BackController": { "BackController": {} }
		}
		""";
	}
}
