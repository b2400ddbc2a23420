using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using BrariRio.ClientAPI;
using com.lantevan.battle;
using com.lantevan.logon;
using com.lantevan.mission;
using com.lantevan.shop;
using com.lantevan.userinfo;
using com.lantevan.winGift;
using Thrift.Protocol;
using UnityEngine;
using Xunit;
using static TestWorld;

public class MenuTests
{
	const float Dt = 0.05f;

	static readonly FieldInfo NetworkClient = typeof(NetworkCenter).GetField("_client", BindingFlags.NonPublic | BindingFlags.Static);
	static readonly FieldInfo NetworkUserId = typeof(NetworkCenter).GetField("userId", BindingFlags.NonPublic | BindingFlags.Static);

	readonly GameServer.Server server;
	readonly Client client = new Client(5, new com.lantevan.zeo.MessageFactory());
	readonly RecordingClient recorder;

	// The shipped data as the data and prefab bundles, and NetworkCenter talking to the server stand-in.
	public MenuTests()
	{
		TestWorld.Reset();
		TestWorld.BindData();
		MainThreadRunner.GetInstance();
		PlayerPrefControler.firstFail = 1;
		PlayerPrefControler.firstOpenRandomMission = 1;
		server = TestWorld.StartServer();
		ManualResetEventSlim connected = new ManualResetEventSlim();
		client.connect("127.0.0.1", server.GamePort, state => connected.Set(), null);
		Assert.True(connected.Wait(5000));
		recorder = new RecordingClient(client);
		NetworkClient.SetValue(null, recorder);
		// As after logging in.
		NetworkUserId.SetValue(null, server.player.info.UserId);
	}

	// The briefing panel's gear badges and their pictures, as its prefab holds them.
	static void GivePowerTipsPictures(TaskAndFriendChoose briefing)
	{
		PowerTipsUI tips = briefing.taskDisplay.GetComponent<PowerTipsUI>();
		tips.bottomTexture = new TextureRegion[2];
		tips.tipsTexture = new TextureRegion[2];
		tips.gunIcons = new TextureRegion[4];
	}

	[Fact]
	public void PickingAStageOpensItsBriefingAndAcceptStartsTheBattleOnlyWithEnoughWarPoints()
	{
		TutorialsControler.SetStep(20);
		GameGlobal.missionType = MissionType.KeyMission;
		MissionUIControler.toMissionType = MissionUIType.WorldMap;
		NoticeAndActivityData.wpCostPercent = 1f;
		server.player.info.WarPoint = 2;
		UserInformation.fullWP = 50;

		// The task map's prefab: one chapter whose six stages lie 100 apart, untouchable until unlocked.
		TaskMapView mapPrefab = (PrefabAssetManager.Load("Local/MissionMap/TaskMap_1", typeof(GameObject)) as GameObject).GetComponent<TaskMapView>();
		mapPrefab.chapterAmount = 1;
		mapPrefab.roadIndexList = new[] { 1 };
		for (int i = 0; i < 6; i++)
		{
			EventOnTaskPrefab stage = mapPrefab.prefabChapter1.transform.Find("Task" + (i + 1)).GetComponent<EventOnTaskPrefab>();
			stage.taskIcons = new TextureRegion[3];
			stage.taskImage.touchableObject.isTouchAble = false;
			stage.transform.localPosition = new Vector3(100 * i, -100, -2);
		}

		Player.Scenes.Build("WorldScene");
		MissionUIManager manager = UnityEngine.Object.FindObjectOfType<MissionUIManager>();
		// The world map's seven regions.
		manager.keyMissionPoint = new TouchableObject[7];
		for (int i = 0; i < 7; i++)
		{
			MissionIcon icon = EngineHost.BuildSceneObject("Region" + (i + 1), typeof(MissionIcon)).GetComponent<MissionIcon>();
			icon.series = i + 1;
			manager.keyMissionPoint[i] = Button(icon, -300 + 100 * i, 200);
		}
		GivePowerTipsPictures(manager.taskAndFriend);
		// The briefing starts hidden, as in the scene.
		manager.taskAndFriend.gameObject.SetActive(false);

		Assert.True(RunUntil(() => UserInformation.warPoint == 2 && manager.keyMissionPoint[0].gameObject.activeSelf));
		Assert.Single(recorder.Sent<RequestMission>());
		// The player's series is open; the next one shows grey.
		Assert.False(manager.keyMissionPoint[0].GetComponent<MissionIcon>().isGrey);
		Assert.True(manager.keyMissionPoint[1].GetComponent<MissionIcon>().isGrey);

		Tap(manager.keyMissionPoint[0]);
		Assert.True(RunUntil(() => manager.tasksUI.activeSelf && !manager.missionUI.activeSelf));
		// The stages of the chapter the map built (its prefab's own copy isn't one).
		TaskMapView map = UnityEngine.Object.FindObjectsOfType<TaskMapView>().Single(m => m.transform.root == manager.transform);
		EventOnTaskPrefab[] stages = UnityEngine.Object.FindObjectsOfType<EventOnTaskPrefab>().Where(s => s.transform.parent.parent == map.chapterWrapper).ToArray();
		Assert.Equal(6, stages.Length);
		EventOnTaskPrefab first = stages.Single(s => s.GetTaskId() == 101101);
		EventOnTaskPrefab locked = stages.Single(s => s.GetTaskId() == 101103);

		// A locked stage isn't picked; the unlocked one opens its briefing with its cost.
		Tap(locked.touchObj);
		Assert.False(manager.taskAndFriend.gameObject.activeSelf);
		Assert.NotEqual(101103, GameGlobal.currentTaskID);
		Tap(first.touchObj);
		Assert.Equal(101101, GameGlobal.currentTaskID);
		Assert.True(manager.taskAndFriend.gameObject.activeSelf);
		Assert.Equal("Need: 5", manager.taskAndFriend.wpCost.text);

		TouchableObject accept = Button(manager.taskAndFriend.accept, 200, -150);
		Assert.True(RunUntil(() => accept.isTouchAble && Mathf.Abs(manager.taskAndFriend.transform.position.y) < 0.01f));
		Button(accept, 200, -150);

		// 2 war points: the refill window instead of a battle.
		Tap(accept);
		Assert.True(AddPowerWindow.isActive);
		Assert.True(RunUntil(() => recorder.Sent<RequestUpdateWP>().Count == 2));
		EngineHost.RunFrames(10, Dt);
		Assert.Empty(recorder.Sent<RequestBeginBattle>());

		// With enough, the battle begins on the server.
		server.player.info.WarPoint = 50;
		UserInformation.warPoint = 50;
		Tap(accept);
		Assert.True(RunUntil(() => server.player.battleTaskId == 101101));
		RequestBeginBattle begin = Assert.Single(recorder.Sent<RequestBeginBattle>());
		Assert.Equal(MissionType.KeyMission, begin.MissionType);
		// The stage's 5 are taken on both sides.
		Assert.True(RunUntil(() => UserInformation.warPoint == 45));
		lock (server.player)
			Assert.Equal(45, server.player.info.WarPoint);
	}

	[Fact]
	public void TheServerRefusesABattleThatItsWarPointsDontCover()
	{
		GameGlobal.currentTaskID = 101101;
		// The stage costs 5; the game thinks it has enough.
		lock (server.player)
			server.player.info.WarPoint = 4;
		UserInformation.warPoint = 50;

		GameGlobal.BeginNewBattle();

		// Back to the log-in, with nothing taken.
		Assert.True(RunUntil(() => ConfirmWindow.isActive));
		lock (server.player)
		{
			Assert.Equal(4, server.player.info.WarPoint);
			Assert.Equal(0, server.player.battleTaskId);
		}
		Assert.Equal(50, UserInformation.warPoint);
	}

	static void Wait(Action<Action> call)
	{
		bool done = false;
		call(() => done = true);
		Assert.True(RunUntil(() => done));
	}

	[Fact]
	public void AHalloweenBattleTakesAnAttemptItsWinMovesTheStageOnAndGemsFillThemUp()
	{
		lock (server.player)
			server.player.leftHalloweenCount = 1;
		Wait(done => NetworkCenter.InitialGameData(done));
		Wait(done => NetworkCenter.GetMissionData(done));
		Assert.Equal(3, UserInformation.halloweenCount);
		Assert.Equal(1, MissionData.leftHalloweenCount);
		Assert.Equal(0, MissionData.halloweenIndex);

		// The first Halloween stage (HalloweenMissionManager's task 0), begun and won.
		Wait(done => NetworkCenter.RequestGoBattle(201100, 0, rsp => done()));
		Wait(done => NetworkCenter.RequestWinBattle(0, 201100, 0, 0, 0, 0, false, rsp => done()));
		Wait(done => NetworkCenter.GetMissionData(done));
		Assert.Equal(0, MissionData.leftHalloweenCount);
		Assert.Equal(1, MissionData.halloweenIndex);

		// With none left the next one is refused.
		NetworkCenter.RequestGoBattle(201101, 0, rsp => Assert.Fail("begun"));
		Assert.True(RunUntil(() => ConfirmWindow.isActive));
		ConfirmWindow.GetInstance().Hide();

		// Bought attempts: the gems taken and the attempts full, as the game counts them.
		int gems = UserInformation.diamond;
		Wait(done => NetworkCenter.RequestAddFightChances(done));
		Wait(done => NetworkCenter.GetMissionData(done));
		Assert.Equal(gems - UserInformation.buyChancesPrice, UserInformation.diamond);
		Assert.Equal(UserInformation.halloweenCount, MissionData.leftHalloweenCount);
		lock (server.player)
			Assert.Equal(UserInformation.diamond, server.player.info.Diamonds);
	}

	[Fact]
	public void TheBriefingAtTutorialStepThreePointsAtAcceptAndTheTapSendsTheNextStep()
	{
		TutorialsControler.SetStep(3);
		GameGlobal.missionType = MissionType.KeyMission;
		TaskAndFriendChoose briefing = EngineHost.BuildSceneObject("TaskAndFriend", typeof(TaskAndFriendChoose)).GetComponent<TaskAndFriendChoose>();
		GivePowerTipsPictures(briefing);
		Button(briefing.accept, 200, -150);

		briefing.ShowTask(101101);
		GuideMask guide = null;
		Assert.True(RunUntil(() => (guide = UnityEngine.Object.FindObjectOfType<GuideMask>()) != null && guide.gameObject.activeSelf));
		Assert.True(RunUntil(() => server.player.info.Tutorial == 3));

		Tap(guide.touchablePlace);

		Assert.True(RunUntil(() => server.player.info.Tutorial == 4));
		Assert.Equal(4, TutorialsControler.GetCurrentStep());
		Assert.Equal(new short[] { 3, 4 }, recorder.Sent<RequestUpdateTutorial>().Select(r => r.Tutorial).ToArray());
		Assert.False(guide.gameObject.activeSelf);
	}

	[Fact]
	public void ClaimingAGiftSendsItsIdAddsItAndTakesItsRowAway()
	{
		UserInformation.diamond = 0;
		UserInformation.giftCount = 1;
		GiftWindowController window = EngineHost.BuildSceneObject("GiftWindow", typeof(GiftWindowController)).GetComponent<GiftWindowController>();
		// The list's box, which clips its rows' touches.
		window.giftList.rectangle.Size = new Vector2(400, 300);
		window.Show();
		Assert.True(RunUntil(() => window.giftList.Count == 1));
		GiftItemView row = window.giftList[0].GetComponent<GiftItemView>();

		Tap(Button(row.claimBt, -100, -100));

		Assert.True(RunUntil(() => window.giftList.Count == 0));
		Assert.Equal("1", Assert.Single(recorder.Sent<RequestOnReceiveGift>()).GiftId);
		Assert.Empty(server.player.gifts);
		Assert.Equal(10, UserInformation.diamond);
		Assert.Equal(0, UserInformation.giftCount);
		Assert.Equal("0", window.giftNumber.text);
	}

	[Fact]
	public void TheSettingsSoundSwitchMutesAndUnmutesTheSound()
	{
		SoundManager.SetMute(false);
		SettingWindow window = EngineHost.BuildSceneObject("SettingWindow", typeof(SettingWindow)).GetComponent<SettingWindow>();
		TouchableObject sound = Button(window.transform.Find("SoundButton").GetComponent<BaseButton>(), -150, 50);
		GameObject soundStop = window.transform.Find("SoundButton/SoundStop").gameObject;

		Tap(sound);
		Assert.True(SoundManager._isSoundClose);
		Assert.True(soundStop.activeSelf);

		Tap(sound);
		Assert.False(SoundManager._isSoundClose);
		Assert.False(soundStop.activeSelf);
	}

	[Fact]
	public void TheProfileShowsTheIdInZBase32AndTheResources()
	{
		UserInformation.userID = 123456;
		UserInformation.coins = 1200;
		UserInformation.diamond = 35;
		UserInformation.upgradeStones = 7;
		UserInformation.currentTitle = null;
		GameGlobal.currentGunsUId = new[] { -1, -1, -1, -1 };
		UserDetailWindow window = EngineHost.BuildSceneObject("UserDetailWindow", typeof(UserDetailWindow)).GetComponent<UserDetailWindow>();
		// The portraits and the four gun pictures of its prefab.
		window.transform.Find("Image").GetComponent<ImageSwitch>().icons = new List<TextureRegion>(new TextureRegion[4]);
		window.gunList = Enumerable.Range(0, 4).Select(i => window.transform.Find("Gun" + i).GetComponent<Sprite>()).ToArray();

		window.Show();

		// 123456 is 00 01 E2 40: 32 bits, 5 to a character, the last padded.
		Assert.Equal("yyy6roy", window.userId.text);
		Assert.Equal("6n9hq", IDEncrypt.ZBase32Encoder.Encode(new byte[] { 0xf0, 0xbf, 0xc7 }));
		Assert.Equal("1200", window.coins.text);
		Assert.Equal("35", window.diamonds.text);
		Assert.Equal("7", window.crystals.text);
	}
}
