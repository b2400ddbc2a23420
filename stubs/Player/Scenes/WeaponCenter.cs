// The start's stand-in for the WeaponCenter scene file (see Scenes.cs).
namespace Player
{
	public static partial class Scenes
	{
		// The weapon technology: its manager makes the five property rows from their prefab, which
		// slide into the wrapper's place on the right, and starts its flow in Awake; the four gun
		// categories' icons down the left (in GunCategory's order) with their pictures; the upgrade
		// effect with its flying parts; the back key returns to the scene before.
		const string WeaponCenter = """
		{
			"WeaponUIManager": { "WeaponUIManager": {
				"gunImages": 4,
				"icons": ["/MachineGunIcon", "/FlameGunIcon", "/GrenadeGunIcon", "/LaserGunIcon"],
				"peopertyWrapper": "/PropertyWrapper",
				"upgradeAnimation": "/UpgradeAnimation",
				"prefabWeaponProperty": "Local/Prefabs/UI/WeaponCenter/WeaponProperty"
			} },
			"MachineGunIcon": { "position": [-310, 150, -10], "TouchableObject": {}, "Rectangle": { "_size": [70, 80] } },
			"FlameGunIcon": { "position": [-310, 50, -10], "TouchableObject": {}, "Rectangle": { "_size": [70, 80] } },
			"GrenadeGunIcon": { "position": [-310, -50, -10], "TouchableObject": {}, "Rectangle": { "_size": [70, 80] } },
			"LaserGunIcon": { "position": [-310, -150, -10], "TouchableObject": {}, "Rectangle": { "_size": [70, 80] } },
			"PropertyWrapper": { "position": [155, 10, -2] },
			"UpgradeAnimation": { "position": [-150, 0, -20], "WeaponUpgradeAnimationView": { "components": 4 } },
			"BackController": { "BackController": {} }
		}
		""";
	}
}
