using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using BrariRio.ClientAPI;
using com.lantevan.battle;
using UnityEngine;
using Xunit;

public class BattleGunTests
{
	const float Dt = 0.05f;

	public BattleGunTests()
	{
		TestWorld.Reset();
		TestWorld.BindData();
	}

	static Touch TouchAt(Vector2 world, TouchPhase phase)
	{
		Vector3 screen = Camera2D.instance.camera.WorldToScreenPoint(new Vector3(world.x, world.y, 0));
		return new Touch { fingerId = 1, position = new Vector2(screen.x, screen.y), phase = phase };
	}

	static void Tap(Vector2 world)
	{
		EngineHost.SetTouches(TouchAt(world, TouchPhase.Began));
		EngineHost.RunFrame(Dt);
		EngineHost.SetTouches(TouchAt(world, TouchPhase.Ended));
		EngineHost.RunFrame(Dt);
	}

	static bool RunUntil(Func<bool> done, float seconds)
	{
		for (float t = 0; t < seconds; t += Dt)
		{
			if (done()) return true;
			Thread.Sleep(1);
			EngineHost.RunFrame(Dt);
		}
		return done();
	}

	// Task 101101 as the start builds its battle scene, for a player with the machine gun 1101
	// equipped; with start, the start button ends the device placement.
	static FightingUIControl Battle(bool start)
	{
		GameServer.Player player = new GameServer.Player();
		player.info.Guns[0].GunId = 1101;
		player.info.HitPoint = 1000;
		player.info.Tutorial = (short)TutorialsControler.GetCurrentStep();
		UserInformation.initialUserData(player.info);
		GameGlobal.currentTaskID = 101101;
		GameGlobal.missionType = MissionType.KeyMission;
		MissionData.currentSeries = 1;
		Player.Scenes.Build("Test_Qi");
		EngineHost.RunFrames(3, Dt);
		FightingUIControl hud = UnityEngine.Object.FindObjectOfType(typeof(FightingUIControl)) as FightingUIControl;
		if (start)
		{
			hud.startButton.GetComponent<Rectangle>().Size = new Vector2(100, 40);
			Tap(hud.startButton.Position + new Vector2(30, 10));
			Assert.True(ZombieSystemManager.instance.isZombieCreateing);
		}
		return hud;
	}

	[Fact]
	public void TouchFiresTheHerosGunWhichKillsAZombieAndTheKillCounts()
	{
		Battle(true);
		Hero hero = (UnityEngine.Object.FindObjectOfType(typeof(GamingTouchManager)) as GamingTouchManager).hero;
		Assert.Equal(1101, hero.currentGun.gunPropertyData.data.gunID);
		Zombie zombie = ZombieAppear.Instance.AppearZombieByPosition(new Vector3(0, 150, 0), ZombieType.Normal_0_1001, 1);
		float life = zombie.life;
		int killsByGun = NoticeAndActivityData.killZombieAmountByGun[0];

		// No touch, no shot.
		EngineHost.RunFrames(10, Dt);
		Assert.Equal(life, zombie.life);

		EngineHost.SetTouches(TouchAt(zombie.Position, TouchPhase.Began));
		Assert.True(RunUntil(() =>
		{
			EngineHost.SetTouches(TouchAt(zombie.Position, TouchPhase.Moved));
			return !ZombieSystemManager.instance.zombieList.Contains(zombie);
		}, 3));
		EngineHost.SetTouches(TouchAt(zombie.Position, TouchPhase.Ended));
		EngineHost.RunFrame(Dt);

		Assert.True(hero.currentGun.energy < hero.currentGun.clipSize);
		Assert.Equal(1, GameGlobal.killZombieAmount);
		Assert.Equal(killsByGun + 1, NoticeAndActivityData.killZombieAmountByGun[0]);
		Assert.Equal(1, ComboViewer.maxComboCnt);
	}

	[Fact]
	public void BatteryHurtsTheZombieInItsRangeAndNotOneOutsideIt()
	{
		Battle(false);
		GameObject battery = (GameObject)UnityEngine.Object.Instantiate(PrefabAssetManager.Load("Local/Devices/Battery", typeof(GameObject)));
		battery.transform.position = MapData.IJToXY(7, 15);
		EngineHost.RunFrame(Dt);
		Obstacle obstacle = battery.GetComponent<Obstacle>();
		Assert.Equal(150, obstacle.attackRegion);
		ZombieSystemManager.instance.ResetMapData();

		Zombie near = ZombieAppear.Instance.AppearZombieByPosition(obstacle.Position + new Vector2(100, 0), ZombieType.Normal_0_1001, 1);
		Zombie far = ZombieAppear.Instance.AppearZombieByPosition(obstacle.Position + new Vector2(-320, 0), ZombieType.Normal_0_1001, 1);
		float life = near.life;

		Assert.True(RunUntil(() => near.life < life, 4));
		Assert.Equal(life - obstacle.damage, near.life);
		Assert.Equal(life, far.life);
	}

	static readonly FieldInfo NetworkClient = typeof(NetworkCenter).GetField("_client", BindingFlags.NonPublic | BindingFlags.Static);

	// NetworkCenter talking to a started server stand-in.
	static GameServer.Server Server()
	{
		GameServer.Server server = TestWorld.StartServer();
		Client client = new Client(5, new com.lantevan.zeo.MessageFactory());
		MainThreadRunner.GetInstance();
		ManualResetEventSlim connected = new ManualResetEventSlim();
		client.connect("127.0.0.1", server.GamePort, state => connected.Set(), null);
		Assert.True(connected.Wait(5000));
		NetworkClient.SetValue(null, client);
		return server;
	}

	[Fact]
	public void ALostBattleOffersTheReviveWhichForGemsGivesTheHeroHisLifeBack()
	{
		FightingUIControl hud = Battle(true);
		GameServer.Server server = Server();
		int gems = server.player.info.Diamonds;
		Hero.life = 0;
		// The revive countdown comes up and the battle stops.
		Assert.True(RunUntil(() => Time.timeScale == 0, 3));
		Assert.True(hud.gameOverUI.gameObject.activeSelf);

		// Too few gems: no revive is asked for.
		TouchableObject revive = hud.gameOverUI.reviveButton;
		revive.rectangle.Size = new Vector2(60, 40);
		revive.transform.position = new Vector3(200, -100, -500);
		UserInformation.diamond = ConstantData.reviveNeedGems - 1;
		Tap(revive.Position + new Vector2(10, 5));
		EngineHost.RunFrames(10, Dt);
		lock (server.player) Assert.DoesNotContain(server.received, m => m is RequestSubDiamond);
		Assert.True(hud.gameOverUI.gameObject.activeSelf);

		UserInformation.diamond = gems;
		Tap(revive.Position + new Vector2(10, 5));
		Assert.True(RunUntil(() => Hero.life == Hero.lifeMax, 3));

		Assert.Equal(gems - ConstantData.reviveNeedGems, server.player.info.Diamonds);
		Assert.False(hud.gameOverUI.gameObject.activeSelf);
		Assert.False(GameFlag.isGameOver);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void WinSendsTheBattlesTakeAndItsExperienceLevelsTheUserUpOnBothSides()
	{
		FightingUIControl hud = Battle(true);
		GameServer.Server server = Server();
		GameGlobal.GiftCoinAdd(40);
		GameGlobal.GiftBoxAdd(2);
		int coins = UserInformation.coins;

		// Every zombie of the task's waves dies as it comes; then the victory screen shows.
		Assert.True(RunUntil(() =>
		{
			foreach (Zombie z in ZombieSystemManager.instance.zombieList.ToArray()) z.Hurt(100000, BeAttackType.Normal);
			return hud.gameWinUI.victoryUI.activeInHierarchy;
		}, 120));
		int kills = GameGlobal.killZombieAmount;
		Assert.Equal(ZombieSystemManager.instance.totalNumOfZombie, kills);
		EngineHost.RunFrames(30, Dt);

		// The scene isn't in the repository: give the portrait the icon a scene has.
		hud.gameWinUI.heroImage.icons = new List<TextureRegion> { ScriptableObject.CreateInstance(typeof(TextureRegion)) as TextureRegion };
		hud.gameWinUI.victoryUI.GetComponent<Rectangle>().Size = new Vector2(400, 200);
		// 5 short of the next level; the stage gives 20 (its GamingData row).
		lock (server.player) server.player.info.Experience = server.player.info.CurrLevelNeedExp - 5;
		Tap((Vector2)hud.gameWinUI.victoryUI.transform.position + new Vector2(50, 30));
		Assert.True(RunUntil(() => UserInformation.coins != coins, 10));

		RequestFinishBattle sent = server.player.lastFinish;
		Assert.Equal(101101, sent.TaskId);
		Assert.Equal(40, sent.GainCoins);
		Assert.Equal(2, sent.GainMaterialAmount);
		Assert.Equal(kills, sent.KilledZombieAmount);
		Assert.Equal(coins + 40, UserInformation.coins);
		Assert.Equal(2, UserInformation.level);
		Assert.Equal(15, UserInformation.experience);
		lock (server.player)
		{
			Assert.Equal(server.player.info.Level, UserInformation.level);
			Assert.Equal(server.player.info.Experience, UserInformation.experience);
			Assert.Equal(server.player.info.UpgradeStones, UserInformation.upgradeStones);
		}
	}
}
