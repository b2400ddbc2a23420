using System.Linq;
using com.lantevan.battle;
using com.lantevan.logon;
using com.lantevan.xAddMessage;
using UnityEngine;
using Xunit;
using static TestWorld;

/// <summary>The Halloween event from the booted Menu by taps, holds and the back key.</summary>
public class HalloweenJobTests
{
	public HalloweenJobTests()
	{
		Reset();
	}

	// A player with the event open: attempts and souls.
	static GameServer.Server BootWithTheEvent(int souls = 0)
	{
		return Boot(setUp: p =>
		{
			p.halloweenCount = 5;
			p.leftHalloweenCount = 5;
			p.soulStones = souls;
		});
	}

	// The entrance's first tap takes the event's pack and goes back to the log-in (the pack is taken
	// in at the boot); Guest leads to the Menu again, and the next tap opens the window.
	static HalloweenWindow OpenTheWindow()
	{
		Tap("HalloweenEntrance");
		Assert.True(RunUntil(() => Application.loadedLevelName == "BootStrap" && Object.FindObjectOfType<ChooseLogon>() != null
			&& Object.FindObjectOfType<ChooseLogon>().delegateGuest != null));
		Tap("ChooseLogon/Guest");
		Assert.True(RunUntil(() => Application.loadedLevelName == "Menu" && !LoadingView.isLoading && GameObject.Find("HalloweenEntrance") != null));
		Tap("HalloweenEntrance");
		HalloweenWindow window = null;
		Assert.True(RunUntil(() => (window = Object.FindObjectOfType<HalloweenWindow>()) != null && window.transform.localScale.x == 1));
		return window;
	}

	// The window's go: the world map opens on the Halloween map. The player has seen the world map's
	// one-time tip before.
	static HalloweenMissionManager OpenTheMap(HalloweenWindow window)
	{
		PlayerPrefControler.firstOpenRandomMission = 1;
		Tap(window.worldButton);
		HalloweenMissionManager map = null;
		Assert.True(RunUntil(() => Application.loadedLevelName == "WorldScene" && (map = Object.FindObjectOfType<HalloweenMissionManager>()) != null
			&& map.gameObject.activeInHierarchy && !CloudAnimation.isActive));
		return map;
	}

	// The window's shop, once it has slid in.
	static HalloweenShop OpenTheShop(HalloweenWindow window)
	{
		Tap(window.shopButton);
		HalloweenShop shop = null;
		Assert.True(RunUntil(() => (shop = Object.FindObjectOfType<HalloweenShop>()) != null && shop.transform.position.y == -50));
		return shop;
	}

	// The confirm window's OK, once the window has come up; gives the window's words.
	static string Confirm()
	{
		ConfirmWindow confirm = ConfirmWindow.GetInstance();
		Assert.True(RunUntil(() => ConfirmWindow.isActive && confirm.transform.localScale == Vector3.one));
		string words = confirm.words.text;
		Tap(confirm.okButton);
		return words;
	}

	// A finger held on the object for some frames, then lifted.
	static void Hold(Component target, int frames)
	{
		Vector3 screen = Camera2D.instance.camera.WorldToScreenPoint(target.transform.position);
		Vector2 point = new Vector2(screen.x, screen.y);
		EngineHost.SetTouches(new Touch { fingerId = 1, position = point, phase = TouchPhase.Began });
		EngineHost.RunFrame(0.05f);
		for (int i = 0; i < frames; i++)
		{
			EngineHost.SetTouches(new Touch { fingerId = 1, position = point, phase = TouchPhase.Stationary });
			EngineHost.RunFrame(0.05f);
		}
		EngineHost.SetTouches(new Touch { fingerId = 1, position = point, phase = TouchPhase.Ended });
		EngineHost.RunFrame(0.05f);
	}

	[Fact]
	public void TheEntrancesFirstTapTakesThePackAndGoesBackToTheLogInThenItOpensTheWindowWhichClosesByItsButtonAndTheBackKey()
	{
		GameServer.Server server = BootWithTheEvent();

		HalloweenWindow window = OpenTheWindow();
		lock (server.player)
			Assert.Contains((byte)2, server.player.downloadedAssets);
		Assert.Equal(StaticData.textSettings.HALLOWEEN_GO_BT, window.worldButton.transform.Find("Text").GetComponent<NativeTextSprite>().text);

		Tap(window.closeBt);
		Assert.True(RunUntil(() => !window.gameObject.activeSelf));

		// Another tap: the pack is there, so the window opens at once; back closes it.
		Tap("HalloweenEntrance");
		HalloweenWindow again = null;
		Assert.True(RunUntil(() => (again = Object.FindObjectsOfType<HalloweenWindow>().FirstOrDefault(w => w.gameObject.activeSelf)) != null
			&& again.transform.localScale.x == 1));
		Assert.Equal("Menu", Application.loadedLevelName);
		Back();
		Assert.True(RunUntil(() => !again.gameObject.activeSelf));
		Assert.Empty(LoggedExceptions);
	}

	[Fact]
	public void TheShopChargesSoulsWhileTheButtonIsHeldAndExchangesTheFullTierForItsRewardAndBackClosesEachInTurn()
	{
		GameServer.Server server = BootWithTheEvent(souls: 500);
		int gems = UserInformation.diamond;
		HalloweenWindow window = OpenTheWindow();

		HalloweenShop shop = OpenTheShop(window);
		NativeTextSprite charged = shop.transform.Find("CurrentText").GetComponent<NativeTextSprite>();
		NativeTextSprite left = shop.transform.Find("TotalAmount").GetComponent<NativeTextSprite>();
		TouchableObject go = shop.transform.Find("GoTouch").GetComponent<TouchableObject>();
		Assert.Equal("500", left.text);

		// The first visit's tutorial: its words, then the hand on the energy button.
		Assert.True(TutorialMask.isActive);
		Tap(TutorialMask.GetInstance().mask);
		Assert.True(shop.holdArrow.activeSelf);

		// Held past the second tier (10 and 30 souls, the log-in's table) and let go on the way to
		// the third: the charge drains back to 30, and the hand moves to Go.
		Hold(shop.transform.Find("LeftBar/EnergyButton"), 200);
		Assert.True(RunUntil(() => charged.text == "30" && go.isTouchAble));
		Assert.Equal("470", left.text);
		Assert.False(shop.holdArrow.activeSelf);
		Assert.Equal(1, PlayerPrefControler.firstInHalloweenShop);

		Tap(go);
		Assert.True(RunUntil(() => UserInformation.zombieSoulAmount == 470 && UserInformation.diamond == gems + 20
			&& shop.rewardName.gameObject.activeSelf && !GameGlobal.isAnimationPlay));
		lock (server.player)
		{
			Assert.Equal(1, Assert.Single(server.received.OfType<RequestOnExchange>()).Index);
			Assert.Equal(470, server.player.soulStones);
			Assert.Equal(UserInformation.diamond, server.player.info.Diamonds);
		}
		Assert.Equal("0", charged.text);

		// Go again puts the reward away and shows it in the reward window; back closes that, then
		// the shop, then the window.
		Tap(go);
		Assert.True(RunUntil(() => !shop.rewardName.gameObject.activeSelf && RewardWindowView.isActive));
		EngineHost.RunFrames(40, 0.05f);
		Back();
		Assert.False(RewardWindowView.isActive);
		Back();
		Assert.True(RunUntil(() => !shop.gameObject.activeSelf));
		Assert.False(HalloweenShop.isOpen);
		Back();
		Assert.True(RunUntil(() => !window.gameObject.activeSelf));
		Assert.Empty(LoggedExceptions);
	}

	[Fact]
	public void AChargeLeftUnexchangedIsGoneWhenTheShopOpensAgainSoABriefHoldDrainsToNothing()
	{
		GameServer.Server server = BootWithTheEvent(souls: 500);
		HalloweenWindow window = OpenTheWindow();
		PlayerPrefControler.firstInHalloweenShop = 1;
		HalloweenShop shop = OpenTheShop(window);
		NativeTextSprite charged = shop.transform.Find("CurrentText").GetComponent<NativeTextSprite>();
		TouchableObject go = shop.transform.Find("GoTouch").GetComponent<TouchableObject>();
		Hold(shop.transform.Find("LeftBar/EnergyButton"), 200);
		Assert.True(RunUntil(() => charged.text == "30" && go.isTouchAble));

		// Closed by the back key without Go, and opened again: a brief hold drains back to 0, and
		// Go sends nothing.
		Back();
		Assert.True(RunUntil(() => !shop.gameObject.activeSelf));
		Assert.Same(shop, OpenTheShop(window));
		Hold(shop.transform.Find("LeftBar/EnergyButton"), 1);
		Assert.True(RunUntil(() => go.isTouchAble));
		Assert.Equal("0", charged.text);
		Tap(go);
		EngineHost.RunFrames(20, 0.05f);
		lock (server.player)
			Assert.Empty(server.received.OfType<RequestOnExchange>());
		Assert.Empty(LoggedExceptions);
	}

	[Fact]
	public void TheTopTierGivesAGunThePlayerLacksWhoseNoticeLeadsToTheGunDialogOnItsCategory()
	{
		GameServer.Server server = BootWithTheEvent(souls: 150);
		HalloweenWindow window = OpenTheWindow();
		// The shop's first-visit tutorial was seen before.
		PlayerPrefControler.firstInHalloweenShop = 1;
		HalloweenShop shop = OpenTheShop(window);
		NativeTextSprite charged = shop.transform.Find("CurrentText").GetComponent<NativeTextSprite>();
		TouchableObject go = shop.transform.Find("GoTouch").GetComponent<TouchableObject>();

		// Held to the top tier (100 souls, the log-in's table): the player has only the machine gun,
		// and gets the flame gun.
		Hold(shop.transform.Find("LeftBar/EnergyButton"), 400);
		Assert.True(RunUntil(() => charged.text == "100" && go.isTouchAble));
		Tap(go);
		Assert.True(RunUntil(() => shop.rewardName.gameObject.activeSelf && !GameGlobal.isAnimationPlay));
		int uid;
		lock (server.player)
		{
			Assert.Equal(3, Assert.Single(server.received.OfType<RequestOnExchange>()).Index);
			uid = Assert.Single(server.player.info.Guns, g => g.GunId == 1201).Uid;
		}
		Assert.Equal(1201, UserInformation.gunList[UserInformation.gunsUID.IndexOf(uid)]);

		// Go again: the new gun's notice, whose OK loads the Menu with the gun dialog on its category.
		Tap(go);
		Assert.Equal(StaticData.textSettings.GET_NEW_GUN, Confirm());
		GunDialogManager dialog = null;
		Assert.True(RunUntil(() => Application.loadedLevelName == "Menu" && !LoadingView.isLoading
			&& (dialog = Object.FindObjectOfType<GunDialogManager>()) != null && dialog.gameObject.activeInHierarchy, 10));
		Assert.Equal(1, dialog.gunList.Count);
		Assert.Equal(uid, dialog.gunList[0].GetComponent<GunItem>().uId);
		Assert.Equal(MenuSceneState.Normal, MenuManager.menuState);
		Assert.Empty(LoggedExceptions);
	}

	[Fact]
	public void TheMapShowsTheReachedStagesAndTheAttemptsAStageWithNoneLeftOffersToBuyThemAndTheyFillUp()
	{
		// Three exchange tiers: the shop isn't open yet.
		GameServer.Server server = Boot(setUp: p =>
		{
			p.halloweenCount = 5;
			p.leftHalloweenCount = 0;
			p.soulStones = 40;
			p.progress[2011] = 2;
			p.halloweenExchange.Remove(3);
		});
		int gems = UserInformation.diamond;
		HalloweenMissionManager map = OpenTheMap(OpenTheWindow());

		EventOnTaskPrefab[] stages = map.GetComponentsInChildren<EventOnTaskPrefab>();
		Assert.Equal(new[] { 201100, 201101, 201102 }, stages.Select(s => s.GetTaskId()).OrderBy(id => id));
		Assert.Equal("0/5", map.leftCount.text);
		Assert.Equal("40", map.soulAmount.text);

		Tap(map.shopButton);
		Assert.Equal(StaticData.textSettings.HALLOWEEN_TIPS_LOCK, TipsWordsView.GetInstance().warningText.text);
		Assert.False(HalloweenShop.isOpen);

		// The reached stage, with no attempts left: it offers the attempts, then their price.
		Tap(stages.First(s => s.GetTaskId() == 201102).taskImage);
		Assert.Equal(StaticData.textSettings.HALLOWEEN_TIPS_TASK, Confirm());
		Assert.Contains(UserInformation.buyChancesPrice.ToString(), Confirm());

		Assert.True(RunUntil(() => map.leftCount.text == "5/5"));
		Assert.Equal(5, MissionData.leftHalloweenCount);
		Assert.Equal(gems - UserInformation.buyChancesPrice, UserInformation.diamond);
		lock (server.player)
		{
			Assert.Equal(5, server.player.leftHalloweenCount);
			Assert.Equal(UserInformation.diamond, server.player.info.Diamonds);
		}

		// Full: the add button asks nothing.
		Tap(map.addChanceButton);
		RunUntil(() => ConfirmWindow.isActive, 0.5f);
		Assert.False(ConfirmWindow.isActive);
		Assert.Empty(LoggedExceptions);
	}

	[Fact]
	public void BackOnTheMapShowsTheWorldMapWhosePointOpensItAgainAndInTheBaseTheAirfieldOpensTheWorldMap()
	{
		// A stage reached and the shop not open yet: no first visit's pointer.
		Boot(setUp: p =>
		{
			p.halloweenCount = 5;
			p.progress[2011] = 1;
			p.halloweenExchange.Remove(3);
		});
		HalloweenMissionManager map = OpenTheMap(OpenTheWindow());

		// The event's point shows on the world map while the event is on.
		Back();
		Assert.True(RunUntil(() => !map.gameObject.activeInHierarchy && GameObject.Find("WorldMap/Points/HalloweenMissionPoint") != null
			&& !CloudAnimation.isActive));
		Tap("WorldMap/Points/HalloweenMissionPoint");
		Assert.True(RunUntil(() => map.gameObject.activeInHierarchy && GameObject.Find("WorldMap") == null && !CloudAnimation.isActive));
		Assert.Equal(MissionType.ActivityMission, GameGlobal.missionType);

		// Back to the world map and the base: the Airfield's map is the world map again.
		Back();
		Assert.True(RunUntil(() => GameObject.Find("WorldMap") != null && !CloudAnimation.isActive));
		Back();
		Assert.True(RunUntil(() => Application.loadedLevelName == "Menu" && !LoadingView.isLoading));
		OpenWorldMap();
		Assert.Null(Object.FindObjectOfType<HalloweenMissionManager>());
		Assert.Empty(LoggedExceptions);
	}

	[Fact]
	public void TheFirstVisitPointsAtTheFirstStageWhoseBattleTakesAnAttemptAndItsWinBringsSoulsAndTheNextStage()
	{
		// The exchange tiers of 100 to 1000 souls: the first stage gives fewer than the first tier.
		GameServer.Server server = Boot(setUp: p =>
		{
			p.halloweenCount = 5;
			p.leftHalloweenCount = 5;
			foreach (int tier in p.halloweenExchange.Keys.ToList())
				p.halloweenExchange[tier] *= 10;
		});
		HalloweenMissionManager map = OpenTheMap(OpenTheWindow());
		EventOnTaskPrefab first = Assert.Single(map.GetComponentsInChildren<EventOnTaskPrefab>());
		Assert.Equal(201100, first.GetTaskId());

		// The words, then the hand on the first stage: its tap goes on to the briefing.
		Assert.True(RunUntil(() => TutorialMask.isActive));
		Tap(TutorialMask.GetInstance().mask);
		Assert.False(GameGlobal.isBackEnable);
		Tap(first.taskImage);
		Assert.Equal(1, PlayerPrefControler.firstInHalloweenTask);
		Assert.True(GameGlobal.isBackEnable);
		TaskAndFriendChoose briefing = null;
		Assert.True(RunUntil(() => (briefing = Object.FindObjectOfType<TaskAndFriendChoose>()) != null
			&& briefing.accept.touchableObject.isTouchAble && briefing.transform.position.y == 0));
		Assert.Equal(201100, GameGlobal.currentTaskID);

		Tap(briefing.accept);
		Assert.True(RunUntil(() => Application.loadedLevelName == SceneType.Test_Qi.ToString() && !LoadingView.isLoading, 10));
		lock (server.player)
		{
			RequestBeginBattle begun = Assert.Single(server.received.OfType<RequestBeginBattle>());
			Assert.Equal(201100, begun.TaskId);
			Assert.Equal(MissionType.ActivityMission, begun.MissionType);
			Assert.Equal(4, server.player.leftHalloweenCount);
		}

		// Won: the souls that the zombies dropped are reported, and the world map opens on the
		// Halloween map with the next stage.
		EngineHost.RunFrames(2, 0.05f);
		GameWinUI win = Battles.Win();
		Assert.True(RunUntil(() => win.buttonToWorld.touchableObject.isTouchAble, 15));
		int souls = GameGlobal.zombieSoulAmount;
		Assert.True(souls > 0);
		lock (server.player)
		{
			Assert.Equal(201100, server.player.lastFinish.TaskId);
			Assert.Equal(souls, server.player.soulStones);
		}
		Assert.Equal(souls, UserInformation.zombieSoulAmount);
		Tap(win.buttonToWorld);
		Assert.True(RunUntil(() => Application.loadedLevelName == "WorldScene" && (map = Object.FindObjectOfType<HalloweenMissionManager>()) != null
			&& map.gameObject.activeInHierarchy, 10));
		Assert.Equal(new[] { 201100, 201101 }, map.GetComponentsInChildren<EventOnTaskPrefab>().Select(s => s.GetTaskId()).OrderBy(id => id));
		Assert.Equal("4/5", map.leftCount.text);

		// Below the first tier: no guide leads to the shop, which opens with no tutorial and closes
		// by the back key; the next stage goes on to its briefing.
		Assert.True(RunUntil(() => !CloudAnimation.isActive));
		EngineHost.RunFrames(5, 0.05f);
		Assert.True(GameGlobal.isBackEnable);
		Tap(map.shopButton);
		HalloweenShop shop = null;
		Assert.True(RunUntil(() => (shop = Object.FindObjectOfType<HalloweenShop>()) != null && shop.transform.position.y == -50));
		Assert.False(TutorialMask.isActive);
		Back();
		Assert.True(RunUntil(() => !shop.gameObject.activeSelf));
		Tap(map.GetComponentsInChildren<EventOnTaskPrefab>().Single(s => s.GetTaskId() == 201101).taskImage);
		Assert.True(RunUntil(() => (briefing = Object.FindObjectOfType<TaskAndFriendChoose>()) != null
			&& briefing.accept.touchableObject.isTouchAble && briefing.transform.position.y == 0));
		Assert.Equal(201101, GameGlobal.currentTaskID);
		Assert.Empty(LoggedExceptions);
	}

	[Fact]
	public void UnderTheMaterialEventTheBoxesOfTheNextBattleOpenIntoTheMaterialsThatFollowTheLastBattles()
	{
		// The event multiplies the stage's box rate (5%, Halloweenmission) by 20: each kill drops a
		// box, up to the stage's most.
		GameServer.Server server = Boot(setUp: p =>
		{
			p.halloweenCount = 5;
			p.leftHalloweenCount = 5;
			p.activities.Add(new Activity { Type = ActivityType.MaterialRate, Value = 20 });
		});
		HalloweenWindow window = OpenTheWindow();
		// The map's and the shop's first-visit guides were seen before.
		PlayerPrefControler.firstInHalloweenTask = 1;
		PlayerPrefControler.firstInHalloweenShop = 1;
		HalloweenMissionManager map = OpenTheMap(window);
		Tap(Assert.Single(map.GetComponentsInChildren<EventOnTaskPrefab>()).taskImage);
		TaskAndFriendChoose briefing = null;
		Assert.True(RunUntil(() => (briefing = Object.FindObjectOfType<TaskAndFriendChoose>()) != null
			&& briefing.accept.touchableObject.isTouchAble && briefing.transform.position.y == 0));
		Tap(briefing.accept);

		// Two wins, the second begun again by the win screen's retry.
		FightingUIControl last = null;
		for (int battle = 1; battle <= 2; battle++)
		{
			FightingUIControl ui = null;
			Assert.True(RunUntil(() => Application.loadedLevelName == SceneType.Test_Qi.ToString() && !LoadingView.isLoading
				&& (ui = Object.FindObjectOfType<FightingUIControl>()) != null && ui != last, 10));
			last = ui;
			EngineHost.RunFrames(2, 0.05f);
			GameWinUI win = Battles.Win();
			Assert.True(RunUntil(() => win.buttonRetry.isTouchAble, 15));
			if (battle == 1)
				Tap(win.buttonRetry);
		}

		// The first battle's boxes opened into the materials from the first on, the second's into
		// those that follow (every fifth box is crystals), on both sides.
		int[] boxes;
		lock (server.player)
			boxes = server.received.OfType<RequestFinishBattle>().Select(f => f.GainMaterialAmount).ToArray();
		Assert.Equal(2, boxes.Length);
		Assert.True(boxes[0] % 5 != 0 && boxes[1] > 0);
		int[] materials = { 2101, 2102, 2103, 2104 };
		int[] inTurn = materials.Select(id => Enumerable.Range(0, boxes.Sum()).Count(box => box % 5 == id - 2101)).ToArray();
		Assert.Equal(inTurn, materials.Select(UserInformation.GetMaterialAmount));
		lock (server.player)
			Assert.Equal(inTurn, materials.Select(id => server.player.info.NormalMaterials.Where(m => m.MaterialId == id).Sum(m => m.Amount)));
		Assert.Empty(LoggedExceptions);
	}
}
