// The start's stand-in for the Menu scene file (see Scenes.cs).
namespace Player
{
	public static partial class Scenes
	{
		// The lobby: the five buildings (each model's picture above its upgrade button; an open
		// building's model goes to its scene), the daily-task and Halloween entrances, and the
		// back key.
		const string Menu = """
		{
			"Airfield": {
				"position": [-250, 20, 0],
				"MenuBuilding": {
					"buildingType": "Airfield",
					"PrefabBaseBuilding": "Local/Prefabs/UI/MainMenu/Building/Base", "PrefabJunor": "Local/Prefabs/UI/MainMenu/Building/Airfield", "PrefabMiddle": "Local/Prefabs/UI/MainMenu/Building/Airfield", "PrefabAdvanced": "Local/Prefabs/UI/MainMenu/Building/Airfield",
					"PrefabUpdateDeviceJunor": "Local/Prefabs/UI/MainMenu/Building/UpdateDeviceJunor", "PrefabUpdateDevice": "Local/Prefabs/UI/MainMenu/Building/UpdateDevice",
					"PrefabBuildUI": "Local/Prefabs/UI/MainMenu/Building/BuildUI", "PrefabTimeBar": "Local/Prefabs/UI/MainMenu/Building/TimeBar"
				},
				"TouchableObject": {}
			},
			"Laboratory": {
				"position": [-80, 20, 0],
				"MenuBuilding": {
					"buildingType": "Laboratory",
					"PrefabBaseBuilding": "Local/Prefabs/UI/MainMenu/Building/Base", "PrefabJunor": "Local/Prefabs/UI/MainMenu/Building/Laboratory", "PrefabMiddle": "Local/Prefabs/UI/MainMenu/Building/Laboratory", "PrefabAdvanced": "Local/Prefabs/UI/MainMenu/Building/Laboratory",
					"PrefabUpdateDeviceJunor": "Local/Prefabs/UI/MainMenu/Building/UpdateDeviceJunor", "PrefabUpdateDevice": "Local/Prefabs/UI/MainMenu/Building/UpdateDevice",
					"PrefabBuildUI": "Local/Prefabs/UI/MainMenu/Building/BuildUI", "PrefabTimeBar": "Local/Prefabs/UI/MainMenu/Building/TimeBar"
				},
				"TouchableObject": {}
			},
			"Ordnance": {
				"position": [90, 20, 0],
				"MenuBuilding": {
					"buildingType": "Ordnance",
					"PrefabBaseBuilding": "Local/Prefabs/UI/MainMenu/Building/Base", "PrefabJunor": "Local/Prefabs/UI/MainMenu/Building/Ordnance", "PrefabMiddle": "Local/Prefabs/UI/MainMenu/Building/Ordnance", "PrefabAdvanced": "Local/Prefabs/UI/MainMenu/Building/Ordnance",
					"PrefabUpdateDeviceJunor": "Local/Prefabs/UI/MainMenu/Building/UpdateDeviceJunor", "PrefabUpdateDevice": "Local/Prefabs/UI/MainMenu/Building/UpdateDevice",
					"PrefabBuildUI": "Local/Prefabs/UI/MainMenu/Building/BuildUI", "PrefabTimeBar": "Local/Prefabs/UI/MainMenu/Building/TimeBar"
				},
				"TouchableObject": {}
			},
			"Gacha": {
				"position": [260, 20, 0],
				"MenuBuilding": {
					"buildingType": "Gacha",
					"PrefabBaseBuilding": "Local/Prefabs/UI/MainMenu/Building/Base", "PrefabJunor": "Local/Prefabs/UI/MainMenu/Building/Gacha", "PrefabMiddle": "Local/Prefabs/UI/MainMenu/Building/Gacha", "PrefabAdvanced": "Local/Prefabs/UI/MainMenu/Building/Gacha",
					"PrefabUpdateDeviceJunor": "Local/Prefabs/UI/MainMenu/Building/UpdateDeviceJunor", "PrefabUpdateDevice": "Local/Prefabs/UI/MainMenu/Building/UpdateDevice",
					"PrefabBuildUI": "Local/Prefabs/UI/MainMenu/Building/BuildUI", "PrefabTimeBar": "Local/Prefabs/UI/MainMenu/Building/TimeBar"
				},
				"TouchableObject": {}
			},
			"Shop": {
				"position": [-80, -130, 0],
				"MenuBuilding": {
					"buildingType": "Shop",
					"PrefabBaseBuilding": "Local/Prefabs/UI/MainMenu/Building/Base", "PrefabJunor": "Local/Prefabs/UI/MainMenu/Building/Shop", "PrefabMiddle": "Local/Prefabs/UI/MainMenu/Building/Shop", "PrefabAdvanced": "Local/Prefabs/UI/MainMenu/Building/Shop",
					"PrefabUpdateDeviceJunor": "Local/Prefabs/UI/MainMenu/Building/UpdateDeviceJunor", "PrefabUpdateDevice": "Local/Prefabs/UI/MainMenu/Building/UpdateDevice",
					"PrefabBuildUI": "Local/Prefabs/UI/MainMenu/Building/BuildUI", "PrefabTimeBar": "Local/Prefabs/UI/MainMenu/Building/TimeBar"
				},
				"TouchableObject": {}
			},
			"DailyTaskButton": { "position": [300, 180, -10], "DailyTaskControl": {}, "Rectangle": { "_size": [80, 60] } },
			"HalloweenEntrance": { "HalloweenEntrance": {}, "TouchableObject": {} },
			"BackController": { "BackController": {} }
		}
		""";
	}
}
