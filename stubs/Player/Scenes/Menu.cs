// The start's stand-in for the Menu scene file (see Scenes.cs).
namespace Player
{
	public static partial class Scenes
	{
		// The lobby: the mission building (the default building type), the daily-task and
		// Halloween entrances, and the back key.
		const string Menu = """
		{
			"Airfield": { "MenuBuilding": {}, "TouchableObject": {} },
			"DailyTaskButton": { "position": [300, 180, -10], "DailyTaskControl": {}, "Rectangle": { "_size": [80, 60] } },
			"HalloweenEntrance": { "position": [300, 100, -10], "HalloweenEntrance": {}, "TouchableObject": {}, "Rectangle": { "_size": [80, 60] } },
			"BackController": { "BackController": {} }
		}
		""";
	}
}
