// The start's stand-in for the DeviceCenter scene file (see Scenes.cs).
namespace Player
{
	public static partial class Scenes
	{
		// The laboratory: its manager builds the screen and starts its flow in Awake; the back key
		// returns to the scene before.
		const string DeviceCenter = """
		{
			"DeviceResearchManager": { "DeviceResearchManager": {} },
			"BackController": { "BackController": {} }
		}
		""";
	}
}
