// The start's stand-in for the WorldScene scene file (see Scenes.cs).
namespace Player
{
	public static partial class Scenes
	{
		// The world map: MissionUIManager starts the flow; the side missions' points take their
		// own touches.
		const string WorldScene = """
		{
			"MissionUI": { "MissionUIManager": {}, "Rectangle": {} },
			"ChallengeMissionPoint": { "ChallengeMissionPoint": {} },
			"RandomTaskPoint": { "RandomTaskPoint": {}, "TouchableObject": {} },
			"HalloweenMissionPoint": { "position": [-300, -120, -5], "HalloweenMissionPoint": {}, "TouchableObject": {}, "Rectangle": { "_size": [80, 60] } },
			"BackController": { "BackController": {} }
		}
		""";
	}
}
