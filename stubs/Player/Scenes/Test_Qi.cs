// The start's stand-in for the Test_Qi scene file (see Scenes.cs).
namespace Player
{
	public static partial class Scenes
	{
		// The battle. The zombies: ZombieSystemManager starts the battle's flow; the factory and the
		// spawner are found by others. The hero (below the touch that aims and fires it), the HUD
		// with the start button and the end screens, the gun meter, and the effects that others find.
		const string Test_Qi = """
		{
			"ZombieSystemManager": { "ZombieSystemManager": {} },
			"ZombieFactory": { "ZombieFactory": {} },
			"ZombieAppear": { "ZombieAppear": {} },
			"GamingTouchManager": { "GamingTouchManager": {} },
			"FightingUI": { "FightingUIControl": {} },
			"GunBulletEnergy": { "GunEnergyView": {} },
			"PauseMenu": { "PauseMenuView": {} },
			"ExplosionPoolManager": { "ExplosionPoolManager": {} },
			"WaveTips": { "WaveTipsControl": {} },
			"Background": { "BackgroundController": {} }
		}
		""";
	}
}
