using System;
using System.Collections.Generic;
using System.Linq;
using com.lantevan.battle;
using com.lantevan.userinfo;
using UnityEngine;
using Xunit;
using static Battles;
using static TestWorld;

/// <summary>The battle's jobs, reached from the booted Menu as a user reaches them.</summary>
public class BattleJobTests
{
	const float Dt = 0.05f;

	public BattleJobTests()
	{
		Reset();
	}

	[Fact]
	public void TheResearchedDeviceIsPlacedBeforeTheStartAndStaysInTheBattle()
	{
		Battle(setUp: WithBattery);
		Transform wrapper = Find("ObstacleCreater/ObstacleWraper").transform;
		Obstacle battery = wrapper.GetComponentInChildren<Obstacle>();
		Assert.Equal(2001, battery.obstacleData.id);
		Assert.Equal(20 + 2 * 2, battery.damage);
		Assert.Equal(300 + 2 * 30, battery.life);
		Assert.True(Find("ObstacleCreater/ObstacleWraper/CellBottomCreater").activeSelf);
		Vector3 start = wrapper.position;

		Tap("ObstacleCreater/ObstacleWraper/CellBottomCreater/Right");
		Tap("ObstacleCreater/ObstacleWraper/CellBottomCreater/Up");
		Assert.Equal(start + new Vector3(28, 32, 0), wrapper.position);

		// A tap on it puts it down there; no other device waits.
		Tap("ObstacleCreater/ObstacleWraper");
		Assert.Contains(battery, MapData.instance.obstacles);
		Assert.Equal(new[] { 8, 16 }, new[] { battery.i, battery.j });
		Assert.Equal(1, MapData.instance.cells[9, 17]);
		Assert.False(Find("ObstacleCreater/ObstacleWraper").transform.Find("CellBottomCreater").gameObject.activeSelf);

		// The start: it stays in the battle, where the placement is hidden.
		Tap("FightingUI/StartButton");
		Assert.Null(battery.transform.parent);
		Assert.True(battery.gameObject.activeInHierarchy);
		Assert.False(Find("ZombieSystemManager").GetComponent<ZombieSystemManager>().obstacleCreater.activeSelf);
		Assert.Contains(battery, MapData.instance.obstacles);
		Assert.Empty(LoggedExceptions);
	}

	[Fact]
	public void APlacedDeviceShootsTheZombiesThatComeInItsRange()
	{
		Battle(setUp: WithBattery);
		Obstacle battery = Find("ObstacleCreater/ObstacleWraper").GetComponentInChildren<Obstacle>();
		Tap("FightingUI/StartButton");

		Zombie hit = null;
		Assert.True(RunUntil(() => (hit = ZombieSystemManager.instance.zombieList.Find(z => z.life < z.maxLife)) != null, 10));
		Assert.Equal(hit.maxLife - battery.damage, hit.life);
		Assert.True(Vector2.Distance(hit.Position, battery.Position) < battery.attackRegion + 20);
		foreach (Zombie z in ZombieSystemManager.instance.zombieList)
			if (Vector2.Distance(z.Position, battery.Position) > battery.attackRegion + 20)
				Assert.Equal(z.maxLife, z.life);
		Assert.Empty(LoggedExceptions);
	}

	[Fact]
	public void AFilledSkillsTapTakesEffect()
	{
		// At level 10 all the skills are open; life enough to wait for the third, which blows up
		// every zombie on the screen.
		Battle(setUp: p => { p.info.Level = 10; p.info.HitPoint = 100000; });
		Tap("FightingUI/StartButton");
		TouchableObject skill = Find("Skills/Skill3").GetComponent<TouchableObject>();
		Assert.False(skill.isTouchAble);
		for (int frame = 0; frame < 2400 && !skill.isTouchAble; frame++)
			EngineHost.RunFrame(Dt);
		Assert.True(skill.isTouchAble);
		Assert.NotEmpty(ZombieSystemManager.instance.zombieList);

		Tap(skill);
		Assert.Empty(ZombieSystemManager.instance.zombieList);
		Assert.False(skill.isTouchAble);
		Assert.Empty(LoggedExceptions);
	}

	// Confirms the war points that a retry costs and waits for the battle to load again.
	static void ConfirmRetry(GameServer.Server server)
	{
		Assert.True(RunUntil(() => ConfirmWindow.isActive && ConfirmWindow.GetInstance().transform.localScale.x == 1));
		ZombieSystemManager before = ZombieSystemManager.instance;
		Tap(ConfirmWindow.GetInstance().okButton);
		Assert.True(RunUntil(() => Application.loadedLevelName == "Test_Qi" && !LoadingView.isLoading && ZombieSystemManager.instance != before));
		lock (server.player) Assert.Equal(2, server.received.OfType<RequestBeginBattle>().Count());
		EngineHost.RunFrames(2, Dt);
		Assert.Equal(1, Time.timeScale);
		Assert.True(Find("FightingUI/StartButton").activeSelf);
	}

	[Fact]
	public void TheWinScreenReportsTheBattleItsExperienceRollsTheLevelOverFillingTheWarPointsAndItsRetryStartsItAgain()
	{
		// 5 short of the next level; the stage gives 20 (its GamingData row). The battle takes the
		// last 5 war points.
		GameServer.Server server = Battle(setUp: p => { p.info.Experience = p.info.CurrLevelNeedExp - 5; p.info.WarPoint = 5; });
		GameWinUI win = Win();
		// The first clear's reward and the level-up popup, closed; then the exit buttons.
		Assert.True(RunUntil(() => RewardWindowView.isActive && RewardWindowView.GetInstance().transform.localScale.x == 1));
		Tap(RewardWindowView.GetInstance().okButton);
		Assert.True(RunUntil(() => win.levelUpUI.closeButton.gameObject.activeInHierarchy, 10));
		Tap(win.levelUpUI.closeButton);
		Assert.True(RunUntil(() => win.buttonRetry.isTouchAble, 15));

		// The experience over the level's need, a level up with full war points, and the first
		// clear's gems, on both sides.
		lock (server.player)
		{
			Assert.Equal(101101, server.player.lastFinish.TaskId);
			Assert.Equal(8, server.player.lastFinish.KilledZombieAmount);
			Assert.Equal(2, server.player.info.Level);
			Assert.Equal(15, server.player.info.Experience);
			Assert.Equal(50, server.player.info.WarPoint);
			Assert.Equal(55, server.player.info.Diamonds);
		}
		Assert.Equal(2, UserInformation.level);
		Assert.Equal(15, UserInformation.experience);
		Assert.Equal(50, UserInformation.warPoint);
		Assert.Equal(55, UserInformation.diamond);

		// The retry takes the stage's 5 of them.
		Tap(win.buttonRetry);
		ConfirmRetry(server);
		lock (server.player)
			Assert.Equal(45, server.player.info.WarPoint);
		Assert.Equal(45, UserInformation.warPoint);
		Assert.Empty(LoggedExceptions);
	}

	[Fact]
	public void EachWonBattlesKillsMoveTheDailyKillTaskOnce()
	{
		// The first stage, cleared before: no first clear's reward on the way to the retry.
		GameServer.Server server = Battle(setUp: p => p.info.Mission.TaskIndex = 2);
		GameWinUI win = Win();
		Assert.True(RunUntil(() => win.buttonRetry.isTouchAble, 15));
		Tap(win.buttonRetry);
		ConfirmRetry(server);

		Win();
		// 8 kills a battle, each battle's sent once.
		Assert.True(RunUntil(() => NoticeAndActivityData.dailyTaskList[0].CurrValue == 16));
		lock (server.player)
		{
			Assert.Equal(16, server.player.dailyTasks[0].CurrValue);
			Assert.Equal(2, server.received.OfType<com.lantevan.logon.RequestUpdateDailyTaskStatus>().Count(r => r.TaskID == 1));
		}
		Assert.Empty(LoggedExceptions);
	}

	[Fact]
	public void TheBackKeyPausesTheBattleAndResumesIt()
	{
		Battle();
		Tap("FightingUI/StartButton");
		Back();
		Assert.True(Find("PauseMenu/Menu").activeSelf);
		Assert.Equal(0, Time.timeScale);
		Back();
		Assert.False(GameObject.Find("PauseMenu").transform.Find("Menu").gameObject.activeSelf);
		Assert.Equal(1, Time.timeScale);
		Assert.Empty(LoggedExceptions);
	}

	[Fact]
	public void TheReviveCountdownRunningOutShowsTheFailWindowWhoseBaseLeadsBackToTheBase()
	{
		// Little life: the first zombies at the wall take it.
		Battle(setUp: p => p.info.HitPoint = 10);
		Tap("FightingUI/StartButton");
		GameOverUI over = UnityEngine.Object.FindObjectOfType<FightingUIControl>().gameOverUI;
		Assert.True(RunUntil(() => over.closeButton.gameObject.activeInHierarchy, 10));
		Assert.True(RunUntil(() => over.failWindow.activeSelf, 15));
		Tap("GameOver/FailWindow/Base");
		Assert.True(RunUntil(() => Application.loadedLevelName == "Menu" && !LoadingView.isLoading));
		Assert.Equal(1, Time.timeScale);
		Assert.Empty(LoggedExceptions);
	}
}

/// <summary>The way into the battle, and a user's fight in it, for the battle's tests.</summary>
public static class Battles
{
	const float Dt = 0.05f;

	/// <summary>
	/// Boots (setUp changes the server's player first), plays the task's stage from the Menu and runs
	/// until the battle has started its scene.
	/// </summary>
	public static GameServer.Server Battle(int taskId = 101101, Action<GameServer.Player> setUp = null)
	{
		GameServer.Server server = Boot(setUp: setUp);
		PlayStage(taskId);
		EngineHost.RunFrames(2, Dt);
		return server;
	}

	/// <summary>The researched Battery (2001), at tier 1 and upgrade level 2.</summary>
	public static void WithBattery(GameServer.Player p)
	{
		DeviceInformation battery = new DeviceInformation();
		battery.DeviceId = 2001;
		battery.ResearchLevel = 1;
		battery.UpgradeLevels = new Dictionary<int, int> { { 1, 2 } };
		p.info.Devices.Add(battery);
	}

	public static Touch TouchAt(Vector2 world, TouchPhase phase)
	{
		Vector3 screen = Camera2D.instance.camera.WorldToScreenPoint(new Vector3(world.x, world.y, 0));
		return new Touch { fingerId = 1, position = new Vector2(screen.x, screen.y), phase = phase };
	}

	/// <summary>
	/// Starts the battle and fights it until the win screen's banner, which a tap (once it has
	/// shown) passes on to its report; returns the win screen.
	/// </summary>
	public static GameWinUI Win(float seconds = 120)
	{
		Tap("FightingUI/StartButton");
		GameWinUI win = UnityEngine.Object.FindObjectOfType<FightingUIControl>().gameWinUI;
		Assert.True(Fight(() => win.victoryUI.activeInHierarchy, seconds));
		EngineHost.RunFrames(30, Dt);
		Tap(win.victoryUI.transform);
		return win;
	}

	/// <summary>
	/// A finger on the zombie nearest the wall, put down in the hero's field of fire and dragged onto
	/// it (within the screen), following it, until done (frames of game time; the finger lifts while
	/// no zombie is near).
	/// </summary>
	public static bool Fight(Func<bool> done, float seconds)
	{
		bool down = false;
		for (float t = 0; t < seconds; t += Dt)
		{
			if (done())
			{
				if (down) EngineHost.SetTouches(TouchAt(Vector2.zero, TouchPhase.Ended));
				EngineHost.RunFrame(Dt);
				return true;
			}
			Zombie target = ZombieSystemManager.instance.zombieList.Where(z => z.Position.y < 240).OrderBy(z => z.Position.y).FirstOrDefault();
			if (target != null)
			{
				Vector2 at = new Vector2(Mathf.Clamp(target.Position.x, -355, 355), Mathf.Clamp(target.Position.y, down ? -235 : -130, down ? 235 : 170));
				EngineHost.SetTouches(TouchAt(at, down ? TouchPhase.Moved : TouchPhase.Began));
				down = true;
			}
			else if (down)
			{
				EngineHost.SetTouches(TouchAt(Vector2.zero, TouchPhase.Ended));
				down = false;
			}
			EngineHost.RunFrame(Dt);
		}
		return done();
	}
}
