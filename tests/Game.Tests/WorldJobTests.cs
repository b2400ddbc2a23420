using System;
using System.Linq;
using com.lantevan.battle;
using UnityEngine;
using Xunit;
using static TestWorld;

/// <summary>The world map's jobs, reached from the booted Menu by taps and the back key.</summary>
public class WorldJobTests
{
	int beforeBattle = -1;

	public WorldJobTests()
	{
		Reset();
	}

	// Boots, and counts the exceptions logged until the battle's scene is built: the battle's own
	// are its job.
	GameServer.Server BootToTheBattle(Action<GameServer.Player> setUp = null)
	{
		GameServer.Server server = Boot(setUp: setUp);
		Action<string> build = EngineHost.SceneBuilder;
		EngineHost.SceneBuilder = scene =>
		{
			if (scene == SceneType.Test_Qi.ToString())
				beforeBattle = LoggedExceptions.Count;
			build(scene);
		};
		return server;
	}

	void AssertNoExceptionBeforeTheBattle()
	{
		Assert.NotEqual(-1, beforeBattle);
		Assert.Empty(LoggedExceptions.Take(beforeBattle));
	}

	static EventOnTaskPrefab Stage(int taskId)
	{
		EventOnTaskPrefab stage = null;
		Assert.True(RunUntil(() => (stage = UnityEngine.Object.FindObjectsOfType<EventOnTaskPrefab>().FirstOrDefault(s => s.GetTaskId() == taskId
			&& s.transform.root.name == "TasksUI" && s.gameObject.activeInHierarchy)) != null));
		return stage;
	}

	static TaskAndFriendChoose Briefing()
	{
		TaskAndFriendChoose briefing = null;
		Assert.True(RunUntil(() => (briefing = UnityEngine.Object.FindObjectOfType<TaskAndFriendChoose>()) != null
			&& briefing.accept.touchableObject.isTouchAble && briefing.transform.position.y == 0));
		return briefing;
	}

	// A tip covers the screen: a tap anywhere closes it and reaches nothing behind it.
	static void TapThroughTheTip(Component where)
	{
		Assert.True(TutorialMask.isActive);
		Tap(where);
		Assert.False(TutorialMask.isActive);
	}

	[Fact]
	public void AStageOfTheWorldMapIsBriefedAndItsAcceptBeginsItsBattle()
	{
		GameServer.Server server = BootToTheBattle();

		PlayStage(101101);

		lock (server.player)
		{
			Assert.Equal(101101, server.player.battleTaskId);
			Assert.Equal(MissionType.KeyMission, Assert.Single(server.received.OfType<RequestBeginBattle>()).MissionType);
			Assert.Equal(45, server.player.info.WarPoint);
		}
		Assert.Equal(45, UserInformation.warPoint);
		AssertNoExceptionBeforeTheBattle();
	}

	[Fact]
	public void OnlyThePlayersSeriesAndStageOpenAndAcceptWithoutTheWarPointsOffersTheRefillWithGems()
	{
		GameServer.Server server = Boot(setUp: p => { p.info.WarPoint = 2; p.info.Diamonds = 30; });
		PlayerPrefControler.firstOpenRandomMission = 1;
		PlayerPrefControler.firstFail = 1;
		OpenWorldMap();

		// The player's series is open, the next one grey; the later ones don't show.
		Assert.False(Find("WorldMap/Points/Region1").GetComponent<MissionIcon>().isGrey);
		Assert.True(Find("WorldMap/Points/Region2").GetComponent<MissionIcon>().isGrey);
		Assert.Null(GameObject.Find("WorldMap/Points/Region3"));

		Tap("WorldMap/Points/Region1");
		EventOnTaskPrefab first = Stage(101101);
		Assert.Null(GameObject.Find("WorldMap"));

		// A locked stage isn't picked; the unlocked one opens its briefing with its cost.
		Tap(Stage(101103).taskImage);
		Assert.Null(UnityEngine.Object.FindObjectOfType<TaskAndFriendChoose>());
		Tap(first.taskImage);
		TaskAndFriendChoose briefing = Briefing();
		Assert.Equal(101101, GameGlobal.currentTaskID);
		Assert.Equal("Need: 5", briefing.wpCost.text);

		// 2 war points: the refill window instead of a battle; its close puts it away.
		Tap(briefing.accept);
		Assert.True(RunUntil(() => AddPowerWindow.GetInstance().transform.position.y == 20));
		Transform refill = AddPowerWindow.GetInstance().transform;
		Tap(refill.Find("ShowVideo"));
		Tap(refill.Find("Close"));
		Assert.False(AddPowerWindow.isActive);
		Assert.True(RunUntil(() => refill.position.y == 520));

		// Again, refilled with gems: war points full and gems paid on both sides, and the window goes.
		Tap(briefing.accept);
		Assert.True(RunUntil(() => refill.position.y == 20));
		Tap(refill.Find("AddByDiamond"));
		Assert.True(RunUntil(() => ConfirmWindow.isActive && ConfirmWindow.GetInstance().transform.localScale.x == 1));
		Tap(ConfirmWindow.GetInstance().okButton);
		Assert.True(RunUntil(() => UserInformation.warPoint == 50 && !AddPowerWindow.isActive));
		Assert.Equal(20, UserInformation.diamond);
		lock (server.player)
		{
			Assert.Empty(server.received.OfType<RequestBeginBattle>());
			Assert.Equal(50, server.player.info.WarPoint);
			Assert.Equal(20, server.player.info.Diamonds);
		}
		Assert.Empty(LoggedExceptions);
	}

	[Fact]
	public void BackClosesTheBriefingThenTheChapterMapAndTheBackButtonLeavesTheChapterMapToo()
	{
		Boot();
		PlayerPrefControler.firstOpenRandomMission = 1;
		PlayerPrefControler.firstFail = 1;
		OpenWorldMap();
		Tap("WorldMap/Points/Region1");
		Tap(Stage(101101).taskImage);
		TaskAndFriendChoose briefing = Briefing();

		Back();
		Assert.True(RunUntil(() => !briefing.gameObject.activeSelf));
		Assert.NotNull(GameObject.Find("TasksUI"));

		Back();
		Assert.True(RunUntil(() => GameObject.Find("WorldMap") != null && GameObject.Find("TasksUI") == null));

		Tap("WorldMap/Points/Region1");
		Stage(101101);
		Tap("BackToWorld");
		Assert.True(RunUntil(() => GameObject.Find("WorldMap") != null && GameObject.Find("TasksUI") == null));
		Assert.Null(GameObject.Find("BackToWorld"));
		Assert.Empty(LoggedExceptions);
	}

	[Fact]
	public void WinningTheStageWithABonusWaveAsksForARatingOnTheChapterMapWithTheBackKeyOffUntilItsAnswered()
	{
		Boot(setUp: p => { p.info.Mission.TaskIndex = 3; p.info.HitPoint = 10000; });
		PlayStage(101103);
		EngineHost.RunFrames(2, 0.05f);
		GameWinUI win = Battles.Win(180);
		Assert.True(RunUntil(() => RewardWindowView.isActive && RewardWindowView.GetInstance().transform.localScale.x == 1));
		Tap(RewardWindowView.GetInstance().okButton);
		Assert.True(RunUntil(() => win.buttonToWorld.touchableObject.isTouchAble, 15));
		Tap(win.buttonToWorld);

		RateWindowControler rate = null;
		Assert.True(RunUntil(() => (rate = UnityEngine.Object.FindObjectOfType<RateWindowControler>()) != null && rate.transform.position.y == 0, 10));
		Back();
		Assert.True(rate.gameObject.activeSelf);
		// The mail button leaves it open; the rating opens the store's page and puts it away for good.
		Tap(rate.emailButton);
		Assert.StartsWith("mailto:", EngineHost.LastOpenedURL);
		Tap(rate.rateButton);
		Assert.Equal(GameConstant.GoogleURL, EngineHost.LastOpenedURL);
		Assert.True(RunUntil(() => !rate.gameObject.activeSelf));
		Assert.Equal(1, PlayerPrefControler.haveRated);
		Assert.True(GameGlobal.isBackEnable);
		Assert.Empty(LoggedExceptions);
	}

	[Fact]
	public void TheChallengeBoardShowsTheComboStageAndThePassedOnesGoesAwayByATapOnTheMapAndItsGoBeginsIt()
	{
		GameServer.Server server = BootToTheBattle(p => p.progress[3011] = 2);
		PlayerPrefControler.firstOpenRandomMission = 1;
		OpenWorldMap();

		Tap("WorldMap/Points/ChallengeMissionPoint");
		ChallengeWindowView board = null;
		Assert.True(RunUntil(() => (board = UnityEngine.Object.FindObjectOfType<ChallengeWindowView>()) != null && board.transform.position.x == 308));
		Assert.Equal("2/10", board.taskIndexText.text);
		Assert.Equal("7", board.rewardValue.text);
		Assert.Equal(new[] { 0, 1 }, Enumerable.Range(0, 10).Where(i => board.finishCells[i].activeSelf));
		// Its first opening explains it.
		TapThroughTheTip(board.goBt);
		Assert.Empty(server.received.OfType<RequestBeginBattle>());

		// A tap on the map beside it puts it away; the point brings it back.
		Tap("WorldMap/BoardHide");
		Assert.True(RunUntil(() => board.transform.position.x == 550));
		Assert.False(MissionUIControler.isTaskBoardOpen);
		Tap("WorldMap/Points/ChallengeMissionPoint");
		Assert.True(RunUntil(() => board.transform.position.x == 308));

		Tap(board.goBt);

		Assert.True(RunUntil(() => Application.loadedLevelName == SceneType.Test_Qi.ToString() && !LoadingView.isLoading, 10));
		lock (server.player)
		{
			Assert.Equal(301102, server.player.battleTaskId);
			Assert.Equal(MissionType.ChanllengeMission, Assert.Single(server.received.OfType<RequestBeginBattle>()).MissionType);
		}
		AssertNoExceptionBeforeTheBattle();
	}

	[Fact]
	public void TheFirstVisitsTipLeadsToTheRandomBoardWhoseStageIsBegunWithNoTipLeftOverAndItsWinPaysTheBoardsReward()
	{
		GameServer.Server server = BootToTheBattle();
		OpenWorldMap();

		// The first visit's tip, then a pointer at the random point.
		TapThroughTheTip(Find("WorldMap/Points/Region1").transform);
		Assert.Null(GameObject.Find("BackToWorld"));
		Tap("WorldMap/Points/RandomTaskPoint");
		RandomWindowView board = null;
		Assert.True(RunUntil(() => (board = UnityEngine.Object.FindObjectOfType<RandomWindowView>()) != null && board.transform.position.x == 308));
		int taskId = GameGlobal.currentTaskID;
		Assert.InRange(taskId, 401100, 401105);
		int reward = (taskId % 100 + 1) * 100;
		Assert.Equal(reward + "", board.rewardValue.text);

		Tap(board.goBt);
		TaskAndFriendChoose briefing = Briefing();
		Assert.Equal(taskId, GameGlobal.currentTaskID);
		Tap(briefing.accept);

		Assert.True(RunUntil(() => Application.loadedLevelName == SceneType.Test_Qi.ToString() && !LoadingView.isLoading, 10));
		lock (server.player)
		{
			Assert.Equal(taskId, server.player.battleTaskId);
			Assert.Equal(MissionType.RandomMission, Assert.Single(server.received.OfType<RequestBeginBattle>()).MissionType);
		}
		Assert.False(TutorialMask.isActive);
		Assert.True(GameGlobal.isBackEnable);
		AssertNoExceptionBeforeTheBattle();

		// Won: the reward window shows the board's reward, which both sides add to the coins picked up.
		int coins;
		lock (server.player) coins = server.player.info.Coins;
		EngineHost.RunFrames(2, 0.05f);
		GameWinUI win = Battles.Win();
		Assert.True(RunUntil(() => RewardWindowView.isActive && RewardWindowView.GetInstance().transform.localScale.x == 1));
		Tap(RewardWindowView.GetInstance().okButton);
		Assert.True(RunUntil(() => win.buttonToWorld.touchableObject.isTouchAble, 15));
		lock (server.player)
			Assert.Equal(coins + server.player.lastFinish.GainCoins + reward, server.player.info.Coins);
		Assert.Equal(server.player.info.Coins, UserInformation.coins);
		Assert.Empty(LoggedExceptions);
	}

	[Fact]
	public void ANewPlayersTutorialGoesFromTheFirstBattlesBossThroughTheBaseAndTheMapIntoTheFirstStage()
	{
		GameServer.Server server = Boot(newPlayer: true);
		Tap("PutNamePage/Sifter");
		Tap("PutNamePage/Next");
		Tap("ChooseHeroType/StartButton");
		Assert.True(RunUntil(() => Application.loadedLevelName == SceneType.Test_Qi.ToString() && !LoadingView.isLoading, 10));

		// Step 1: the first mission's waves, fought, end in its boss, not in a win; his strikes
		// bring the hero low, and the tips and the explosions lead to the base.
		bool? won = null;
		ZombieSystemManager.delegateGameOver += w => won = w;
		TapThroughTheTip(Find("FightingUI/StartButton").transform);
		Tap("FightingUI/StartButton");
		Assert.True(Battles.Fight(() => GameFlag.bossHadFirstAttack, 120));
		Assert.True(BossControl.instance.GetBoss().activeSelf);
		for (int tip = 0; tip < 2; tip++)
		{
			Assert.True(RunUntil(() => TutorialMask.isActive, 20));
			TapThroughTheTip(Find("Hero").transform);
		}
		Assert.True(RunUntil(() => Application.loadedLevelName == SceneType.Menu.ToString() && !LoadingView.isLoading, 10));
		Assert.Null(won);

		// Step 2: the base's four tips, then the pointer at the Airfield, whose tap opens the map.
		for (int tip = 0; tip < 4; tip++)
		{
			Assert.True(RunUntil(() => TutorialMask.isActive));
			Tap("Airfield");
		}
		Assert.False(TutorialMask.isActive);
		OpenWorldMap();
		Assert.Equal(3, TutorialsControler.GetCurrentStep());

		// Step 3: the tip, the pointer at the first region, the tip again, the pointer at the first stage.
		TapThroughTheTip(Find("WorldMap/Points/Region1").transform);
		Assert.Null(GameObject.Find("BackToWorld"));
		Tap("WorldMap/Points/Region1");
		EventOnTaskPrefab first = Stage(101101);
		Assert.True(RunUntil(() => TutorialMask.isActive));
		Tap(first.taskImage);
		Assert.False(TutorialMask.isActive);
		Assert.Null(UnityEngine.Object.FindObjectOfType<TaskAndFriendChoose>());
		Tap(first.taskImage);
		TaskAndFriendChoose briefing = Briefing();

		// The pointer at accept: its tap sends step 4 and begins the battle.
		Tap(briefing.accept);

		Assert.True(RunUntil(() => server.player.info.Tutorial == 4));
		Assert.Equal(4, TutorialsControler.GetCurrentStep());
		Assert.True(RunUntil(() => Application.loadedLevelName == SceneType.Test_Qi.ToString() && !LoadingView.isLoading, 10));
		lock (server.player)
		{
			Assert.Equal(101101, server.player.battleTaskId);
			// Each step once (the new player's 0 comes back at the log-in).
			Assert.Equal(new[] { 0, 1, 2, 3, 4 }, server.received.OfType<com.lantevan.userinfo.RequestUpdateTutorial>().Select(r => (int)r.Tutorial));
		}
		Assert.Empty(LoggedExceptions);
	}

	[Fact]
	public void ASeriesTwoPlayerTakesTheRegionsPackAndEntersRegionsOneAndTwo()
	{
		Boot(setUp: p => { p.info.Mission.Series = 2; p.info.Mission.Chapter = 1; p.info.Mission.TaskIndex = 1; });
		PlayerPrefControler.firstOpenRandomMission = 1;
		PlayerPrefControler.firstFail = 1;
		OpenWorldMap();

		// Past 102101 the region's pack is taken first; the chapter maps that the pack doesn't hold are skipped.
		Tap("WorldMap/Points/Region1");
		Stage(101101);
		StorageManager.LoadAssetsVersion(v => Assert.Equal(1, v), ResourceType.Russia);

		// Region two, whose map the pack doesn't hold either, shows the map that there is.
		Assert.True(RunUntil(() => !CloudAnimation.isActive));
		Back();
		Assert.True(RunUntil(() => GameObject.Find("WorldMap") != null && !CloudAnimation.isActive));
		Tap("WorldMap/Points/Region2");
		Stage(101101);
		Assert.Equal(1, GameGlobal.currentSeries);
		Assert.Empty(LoggedExceptions);
	}
}
