// The start's stand-in for the scene files that the repository doesn't hold: the root components of each scene.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Player
{
	public static class Scenes
	{
		// Scene name -> its root objects, each a name and the components on it. Everything below them
		// comes from the engine's placeholders.
		public static readonly Dictionary<string, KeyValuePair<string, Type[]>[]> table = new Dictionary<string, KeyValuePair<string, Type[]>[]>
		{
			// The first scene: ApplicationLifeTrace first (the texts, the prefs, the SDKs), the
			// components kept across scenes that set their instance in Awake, the log-in choice, and
			// LoadingView, which runs the boot.
			{ "BootStrap", new[] {
				Root("ApplicationLifeTrace", typeof(ApplicationLifeTrace)),
				Root("MainThreadRunner", typeof(MainThreadRunner)),
				Root("NetWorkMask", typeof(NetWorkMask)),
				Root("MusicManager", typeof(MusicManager)),
				Root("ExitGameController", typeof(ExitGameController)),
				Root("VungleControl", typeof(VungleControl)),
				Root("Vungle", typeof(VunglePlugin)),
				Root("NavigationControl", typeof(NavigationControl)),
				Root("TapjoyControl", typeof(TapjoyControl)),
				Root("BackController", typeof(BackController)),
				Root("ChooseLogon", typeof(ChooseLogon)),
				Root("LoadingView", typeof(LoadingView)),
			} },
			{ "Test_Qi", new[] {
				// The zombies: ZombieSystemManager starts the battle's flow; the factory and the spawner are found by others.
				Root("ZombieSystemManager", typeof(ZombieSystemManager)),
				Root("ZombieFactory", typeof(ZombieFactory)),
				Root("ZombieAppear", typeof(ZombieAppear)),
				// The hero (below the touch that aims and fires it), the HUD with the start button and the
				// end screens, the gun meter, and the effects that others find.
				Root("GamingTouchManager", typeof(GamingTouchManager)),
				Root("FightingUI", typeof(FightingUIControl)),
				Root("GunBulletEnergy", typeof(GunEnergyView)),
				Root("PauseMenu", typeof(PauseMenuView)),
				Root("ExplosionPoolManager", typeof(ExplosionPoolManager)),
				Root("WaveTips", typeof(WaveTipsControl)),
				Root("Background", typeof(BackgroundController)),
			} },
			// The lobby: the mission building (the default building type), the daily-task and
			// Halloween entrances, and the back key.
			{ "Menu", new[] {
				Root("Airfield", typeof(MenuBuilding)),
				Root("DailyTaskButton", typeof(DailyTaskControl)),
				Root("HalloweenEntrance", typeof(HalloweenEntrance)),
				Root("BackController", typeof(BackController)),
			} },
			// The world map: MissionUIManager starts the flow; the side missions' points take their
			// own touches.
			{ "WorldScene", new[] {
				Root("MissionUI", typeof(MissionUIManager)),
				Root("ChallengeMissionPoint", typeof(ChallengeMissionPoint)),
				Root("RandomTaskPoint", typeof(RandomTaskPoint)),
				Root("HalloweenMissionPoint", typeof(HalloweenMissionPoint)),
				Root("BackController", typeof(BackController)),
			} },
			// The shop, the casino, the weapon technology and the laboratory: each scene's manager
			// builds its screen and starts its flow in Awake; the back key returns to the scene before.
			{ "SundryGoods", new[] {
				Root("SundryGoodsManager", typeof(SundryGoodsManager)),
				Root("BackController", typeof(BackController)),
			} },
			{ "Gacha", new[] {
				Root("GachaManager", typeof(GachaManager)),
				Root("BackController", typeof(BackController)),
			} },
			{ "WeaponCenter", new[] {
				Root("WeaponUIManager", typeof(WeaponUIManager)),
				Root("BackController", typeof(BackController)),
			} },
			{ "DeviceCenter", new[] {
				Root("DeviceResearchManager", typeof(DeviceResearchManager)),
				Root("BackController", typeof(BackController)),
			} },
		};

		static KeyValuePair<string, Type[]> Root(string name, params Type[] components)
		{
			return new KeyValuePair<string, Type[]>(name, components);
		}

		public static void Build(string scene)
		{
			KeyValuePair<string, Type[]>[] roots;
			if (!table.TryGetValue(scene, out roots))
			{
				Debug.LogWarning("Player: no scene table for " + scene);
				return;
			}
			foreach (KeyValuePair<string, Type[]> root in roots)
				EngineHost.BuildSceneObject(root.Key, root.Value);
		}
	}
}
