/*
 * Tests that boot the game against the test server through TestWorld's Boot and drive the Menu
 * with taps, a swipe and the back key. They check scene changes, UI state, values in
 * UserInformation and the requests the server received. The constructor's Reset runs before each
 * test, and a test's optional setUp edits the server's player before the game logs in. The
 * server's player and received list are only read inside lock(server.player). Most tests end by
 * asserting that LoggedExceptions is empty; the building tour instead compares counts so that it
 * can ignore what the visited scenes log.
 */
using System;
using System.Linq;
using com.lantevan.common;
using com.lantevan.gun;
using com.lantevan.iap;
using com.lantevan.shop;
using com.lantevan.winGift;
using FTRuntime;
using Kogarasi.WebView;
using UnityEngine;
using Xunit;
using static TestWorld;

/// <summary>Jobs reached from the booted Menu by taps and the back key.</summary>
public class MenuJobTests
{
	/// <summary>
	/// xUnit builds a new instance for each Fact, so Reset runs once before every test and each
	/// test starts from a fresh world.
	/// </summary>
	public MenuJobTests()
	{
		Reset();
	}

	[Fact]
	public void EachOpenBuildingGoesToItsSceneAndBackReturnsToTheMenu()
	{
		// At level 7, past stage 101202: all five are open.
		Boot(setUp: p => { p.info.Level = 7; p.info.Mission.Chapter = 2; p.info.Mission.TaskIndex = 2; });
		// The scenes' first-visit guides, which hold the back key, were seen before.
		PlayerPrefControler.firstOpenRandomMission = 1;
		PlayerPrefControler.firstInGacha = 1;
		PlayerPrefControler.firstInWeapon = 1;

		// The scenes' own screens are other jobs': only the Menu's part of the log counts here.
		int seen = 0;
		// Each pair holds the Menu object to tap and the Unity level it should load.
		foreach (string[] building in new[] { new[] { "Airfield", "WorldScene" }, new[] { "Laboratory", "DeviceCenter" },
			new[] { "Ordnance", "WeaponCenter" }, new[] { "Gacha", "Gacha" }, new[] { "Shop", "SundryGoods" } })
		{
			// The count must match the one taken after the previous visit. A new entry here means
			// something was logged during the Back or during the Menu's frames, which fails the
			// test. What the building's own scene logs is absorbed when seen is updated after the
			// visit.
			Assert.Equal(seen, LoggedExceptions.Count);
			// The tap path is built from the name, e.g. "Airfield/Airfield(Clone)/Image".
			Tap(building[0] + "/" + building[0] + "(Clone)/Image");
			// For WorldScene the wait also needs WorldMapShown(). The message building[0] names
			// the building whose scene never loaded.
			Assert.True(RunUntil(() => Application.loadedLevelName == building[1] && !LoadingView.isLoading
				&& (building[1] != "WorldScene" || WorldMapShown()), 10), building[0]);
			// 20 frames of 0.05 give the scene one second of game time to run before its log count
			// is taken.
			EngineHost.RunFrames(20, 0.05f);
			seen = LoggedExceptions.Count;
			Back();
			Assert.True(RunUntil(() => Application.loadedLevelName == "Menu" && !LoadingView.isLoading, 10), building[1]);
			EngineHost.RunFrames(10, 0.05f);
		}
		// This covers the return from the last building, which no later loop pass checks.
		Assert.Equal(seen, LoggedExceptions.Count);
	}

	[Fact]
	public void AClosedBuildingDoesntGoToItsScene()
	{
		// At level 1 the casino is closed: its model is the base one, with no way in.
		Boot();

		// Base(Clone) is the closed casino's model. A tap on it must leave the loaded level as
		// "Menu".
		Tap("Gacha/Base(Clone)");
		EngineHost.RunFrames(20, 0.05f);

		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Empty(LoggedExceptions);
	}

	[Fact]
	public void TheDailyTasksShowTheServersFiveEachWithItsOwnButtonAndASwipeBringsTheLastTwoWhoseClaimsPayTheirRewards()
	{
		// Marking CurrValue as equal to TargetValue completes tasks 3 and 4 before log-in.
		GameServer.Server server = Boot(setUp: p => { foreach (int i in new[] { 3, 4 }) p.dailyTasks[i].CurrValue = p.dailyTasks[i].TargetValue; });
		// Coins are read after Boot, so the later +200 counts only the two claims.
		int coins = UserInformation.coins;

		Tap("DailyTaskButton");
		DailyTaskWindow window = null;
		UIContainer rows = null;
		// The lambda also stores window and rows for the rest of the test. Waiting for the fifth
		// row's title "Collector" makes sure the rows are filled, not just created.
		Assert.True(RunUntil(() => (window = UnityEngine.Object.FindObjectOfType<DailyTaskWindow>()) != null && window.transform.position.y == 0
			&& (rows = window.transform.Find("TaskList").GetComponent<UIContainer>()).Count == 5
			&& rows[4].transform.Find("Target/Title").GetComponent<NativeTextSprite>().text == "Collector"));

		// The last two tasks are done: their claim buttons show; the others have their Go buttons, each its own.
		ItemTarget[] targets = Enumerable.Range(0, 5).Select(i => rows[i].transform.Find("Target").GetComponent<ItemTarget>()).ToArray();
		BaseButton[] claims = targets.Skip(3).Select(t => t.transform.Find("Reward").GetComponent<BaseButton>()).ToArray();
		// The order is the three Go buttons of rows 0 to 2, then the two claims of rows 3 and 4,
		// so buttons[i] belongs to rows[i].
		Component[] buttons = targets.Take(3).Select(t => (Component)t.goButton).Concat(claims).ToArray();
		for (int i = 0; i < 5; i++)
		{
			Assert.True(buttons[i].gameObject.activeSelf);
			// Each button's grandparent must be its own row, so no row shows a button from another
			// row.
			Assert.Same(rows[i].transform, buttons[i].transform.parent.parent);
		}
		Assert.False(targets[3].goButton.gameObject.activeSelf);
		// Five distinct objects: no two rows share one button.
		Assert.Equal(5, buttons.Distinct().Count());

		// They lie past the list's right edge until a swipe to the left brings them in.
		Assert.True(rows[4].transform.position.x > 360);
		Vector2 finger = new Vector2(250, 60);
		// The finger starts at (250, 60). Twenty Moved steps of -25 carry it 500 to the left, to
		// (-250, 60), and it ends there.
		EngineHost.SetTouches(Battles.TouchAt(finger, TouchPhase.Began));
		for (int step = 0; step < 20; step++)
		{
			EngineHost.RunFrame(0.05f);
			// The touch is set after each frame, so every position is seen by the following frame.
			EngineHost.SetTouches(Battles.TouchAt(finger += new Vector2(-25, 0), TouchPhase.Moved));
		}
		EngineHost.RunFrame(0.05f);
		EngineHost.SetTouches(Battles.TouchAt(finger, TouchPhase.Ended));
		// The list settles with the fifth row at x = 254, where x + 106 equals 360.
		Assert.True(RunUntil(() => Mathf.Abs(rows[4].transform.position.x + 106 - 360) < 0.01f));
		Tap(claims[0]);
		Tap(claims[1]);

		Assert.True(RunUntil(() => UserInformation.coins == coins + 200));
		lock (server.player)
			Assert.Equal(new byte[] { 4, 5 }, server.received.OfType<RequestGetReward>().Select(r => r.TaskID));
		Assert.True(NoticeAndActivityData.dailyTaskList[4].GotRewards);
		Assert.False(claims[1].gameObject.activeSelf);
		// A claimed row hides its claim button and shows gotTag instead.
		Assert.True(targets[4].gotTag.activeSelf);

		// Back closes the window.
		Back();
		Assert.True(RunUntil(() => !window.gameObject.activeSelf));
		Assert.Empty(LoggedExceptions);
	}

	[Fact]
	public void ARefreshOfTheDailyTasksForGemsStartsThemAgainAndItsGemsMoveTheGemTaskOn()
	{
		// Task 0 starts at 50, so the refresh can be seen to reset it.
		GameServer.Server server = Boot(setUp: p => p.dailyTasks[0].CurrValue = 50);

		Tap("DailyTaskButton");
		DailyTaskWindow window = null;
		UIContainer rows = null;
		Assert.True(RunUntil(() => (window = UnityEngine.Object.FindObjectOfType<DailyTaskWindow>()) != null && window.transform.position.y == 0
			&& (rows = window.transform.Find("TaskList").GetComponent<UIContainer>()).Count == 5));
		ItemTarget spend = rows[3].transform.Find("Target").GetComponent<ItemTarget>();
		Assert.True(spend.goButton.gameObject.activeSelf);

		// The refresh's gems are the spend of "Spend gems once", whose claim now shows.
		int gems = UserInformation.diamond;
		Tap("DailyTask(Clone)/RefreshButton");
		// OK is tapped only once the dialog has fully scaled to 1.
		Assert.True(RunUntil(() => ConfirmWindow.isActive && ConfirmWindow.GetInstance().transform.localScale.x == 1));
		Tap(ConfirmWindow.GetInstance().okButton);
		Assert.True(RunUntil(() => UserInformation.diamond == gems - 8));
		Assert.Equal("Big spender", spend.transform.Find("Title").GetComponent<NativeTextSprite>().text);
		Assert.True(spend.transform.Find("Reward").gameObject.activeSelf);
		Assert.False(spend.goButton.gameObject.activeSelf);
		lock (server.player)
		{
			// After the refresh every task is back at 0, task 0's 50 included. Only task 3 reads
			// 1, counting the refresh's own spend.
			Assert.Equal(new[] { 0, 0, 0, 1, 0 }, server.player.dailyTasks.Select(t => t.CurrValue));
			Assert.Equal(UserInformation.diamond, server.player.info.Diamonds);
		}
		Assert.Empty(LoggedExceptions);
	}

	[Fact]
	public void TheUpgradeSwitchShowsTheBuildingsUpgradeButtonsAndOneStartsItsUpgradeAndOffTheOthersTakeTapsAgain()
	{
		// At level 7, past stage 101202: every building is open and may be upgraded.
		Boot(setUp: p => { p.info.Level = 7; p.info.Mission.Chapter = 2; p.info.Mission.TaskIndex = 2; });
		string[] buildings = { "Airfield", "Laboratory", "Ordnance", "Gacha", "Shop" };

		Tap("UpgradeSwitch");
		GameObject[] buttons = buildings.Select(b => Find(b + "/BuildUI(Clone)")).ToArray();
		// buttons[1] is the Laboratory's, from the order of the buildings array.
		Tap(buttons[1].transform);

		// The laboratory upgrades: its countdown runs and its machine stands in for the model.
		Assert.Equal(1, MenuController.GetBuildingStatus(BuildingType.Laboratory));
		Assert.True(Find("Laboratory/TimeBar(Clone)").activeSelf);
		Find("Laboratory/UpdateDeviceJunor(Clone)");
		Assert.False(buttons[1].activeSelf);
		// Only the building that started upgrading loses its button; the airfield's stays.
		Assert.True(buttons[0].activeSelf);

		Tap("UpgradeSwitch");
		Assert.All(buttons, b => Assert.False(b.activeSelf));
		Assert.True(Find("Laboratory/TimeBar(Clone)").activeSelf);

		// Off, the other buildings take taps again: the shop's leads to its scene. Away from the
		// lobby and back, the running upgrade's countdown goes on over the new building.
		Tap("Shop/Shop(Clone)/Image");
		Assert.True(RunUntil(() => Application.loadedLevelName == "SundryGoods" && !LoadingView.isLoading, 10));
		Back();
		Assert.True(RunUntil(() => Application.loadedLevelName == "Menu" && GameObject.Find("Laboratory/TimeBar(Clone)") != null, 10));
		EngineHost.RunFrames(5, 0.05f);
		// A countdown that still shows time left proves the timer carried on after the Menu was
		// loaded again.
		Assert.NotEqual("0:00:00", Find("Laboratory/TimeBar(Clone)").GetComponent<TimerCountDownView>().timeText.text);
		Assert.Empty(LoggedExceptions);
	}

	[Fact]
	public void AnUpgradeThatEndsWhileInTheWorldMapIsDoneOnReturnAndDoesntStartAgain()
	{
		Boot();
		// This skips the world scene's first-visit guide, which would hold the back key.
		PlayerPrefControler.firstOpenRandomMission = 1;
		// The laboratory's upgrade, started at an earlier session (the lobby loaded again takes it
		// up), ends a few seconds from now.
		MenuController.SetBuildingStatus(BuildingType.Laboratory, 1);
		// The end time is 8 of MenuController.SystemTime's units after the current time.
		MenuController.SetTime(BuildingType.Laboratory, MenuController.SystemTime + 8);
		OpenWorldMap();
		Back();
		Assert.True(RunUntil(() => Application.loadedLevelName == "Menu" && !LoadingView.isLoading, 10));
		Assert.True(Find("Laboratory/TimeBar(Clone)").activeSelf);

		OpenWorldMap();
		// Still level 0 on entering the map; the level reaches 1 while the map is shown, away from
		// the Menu.
		Assert.Equal(0, MenuController.GetLevel(BuildingType.Laboratory));
		Assert.True(RunUntil(() => MenuController.GetLevel(BuildingType.Laboratory) == 1, 10));
		Back();
		Assert.True(RunUntil(() => Application.loadedLevelName == "Menu" && !LoadingView.isLoading, 10));
		EngineHost.RunFrames(5, 0.05f);

		Assert.Equal(0, MenuController.GetBuildingStatus(BuildingType.Laboratory));
		Assert.Equal(0, MenuController.GetTime(BuildingType.Laboratory));
		Assert.Null(GameObject.Find("Laboratory/TimeBar(Clone)"));
		// The level stays 1, so the return did not apply the finished upgrade a second time.
		Assert.Equal(1, MenuController.GetLevel(BuildingType.Laboratory));
		Assert.Empty(LoggedExceptions);
	}

	[Fact]
	public void TheGunDialogListsThePlayersGunsAndAGunsUpgradeLightsItsNextStar()
	{
		GameServer.Server server = Boot();

		Tap("GunDialogButton");
		GunDialogManager dialog = Find("GunDialog").GetComponent<GunDialogManager>();
		Assert.Equal(1, dialog.gunList.Count);
		GunItem gun = dialog.gunList[0].GetComponent<GunItem>();
		Assert.Equal(1, gun.uId);
		Tap(gun);
		GunUpgradeControl upgrade = dialog.gunUpgrade;
		Assert.True(RunUntil(() => upgrade.transform.position.y == 0));
		// At level 1 only the first star is lit and the next upgrade costs 400.
		Assert.Equal(new[] { true, false, false, false, false }, upgrade.stars.Select(s => s.activeSelf));
		Assert.Equal("400", upgrade.needCoins.text);

		Tap(upgrade.upgradeButton);

		// Waiting for the back button to be touchable again lets the upgrade's effect finish
		// before the stars are read.
		Assert.True(RunUntil(() => gun.gunLevel == 2 && upgrade.backButton.isTouchAble));
		lock (server.player)
			Assert.Equal(1, Assert.Single(server.received.OfType<RequestUpgradeGun>()).GunUuid);
		Assert.Equal(2, UserInformation.GetGunLevelByUid(1));
		// Level 2 lights the second star and the cost rises to 600.
		Assert.Equal(new[] { true, true, false, false, false }, upgrade.stars.Select(s => s.activeSelf));
		Assert.Equal("600", upgrade.needCoins.text);

		// Back closes the upgrade screen, then the dialog.
		Back();
		Assert.True(RunUntil(() => !upgrade.gameObject.activeSelf));
		Back();
		Assert.False(dialog.gameObject.activeSelf);
		Assert.Empty(LoggedExceptions);
	}

	[Fact]
	public void TheSettingsSwitchTheSoundAndTheNotificationsTheirLikeOpensTheGamesPageAndBackClosesThem()
	{
		GameServer.Server server = Boot();

		Tap("SettingButton");
		SettingWindow window = null;
		Assert.True(RunUntil(() => (window = UnityEngine.Object.FindObjectOfType<SettingWindow>()) != null && window.transform.position.y == 0));
		GameObject soundStop = window.transform.Find("SoundButton/SoundStop").gameObject;

		Tap("SettingWindow/SoundButton");
		Assert.True(SoundManager._isSoundClose);
		Assert.True(soundStop.activeSelf);
		Tap("SettingWindow/SoundButton");
		Assert.False(SoundManager._isSoundClose);
		Assert.False(soundStop.activeSelf);

		// This tap turns notifications on; the wait then checks that both the client flag and the
		// server's info changed.
		Tap("SettingWindow/NotificationSwitch/TouchObject");
		Assert.True(RunUntil(() => UserInformation.receiveNotification));
		lock (server.player)
			Assert.True(server.player.info.ReceiveNotification);

		// The like window: its close, then Facebook, which the server answers with the game's page.
		Tap("SettingWindow/LikeButton");
		Assert.True(LikeWindow.isShow);
		// The close hides the like window at once, with no wait.
		Tap(LikeWindow.GetInstance().closeButton);
		Assert.False(LikeWindow.isShow);
		Tap("SettingWindow/LikeButton");
		Tap(LikeWindow.GetInstance().facebookButton);
		Assert.False(LikeWindow.isShow);
		Assert.True(RunUntil(() => EngineHost.LastOpenedURL == GameConstant.APPPage));
		lock (server.player)
			Assert.Equal(SocialType.Facebook, Assert.Single(server.received.OfType<SocialLike>()).Type);

		Back();
		Assert.True(RunUntil(() => !window.gameObject.activeSelf));
		Assert.Empty(LoggedExceptions);
	}

	[Fact]
	public void TheGiftButtonsDotShowsTheWaitingGiftAndItsClaimAddsIt()
	{
		GameServer.Server server = Boot();
		int gems = UserInformation.diamond;
		RedPointView dot = Find("GiftButton").GetComponent<RedPointView>();
		Assert.True(dot.point.activeSelf);

		// Closed while it slides in, before its gifts have come; it opens again.
		Tap("GiftButton");
		GiftWindowController window = Find("GiftWindow").GetComponent<GiftWindowController>();
		EngineHost.RunFrames(5, 0.05f);
		Tap(window.closeBt);
		Assert.True(RunUntil(() => !window.gameObject.activeSelf));
		Tap("GiftButton");
		Assert.True(RunUntil(() => window.giftList.Count == 1));
		Tap(window.giftList[0].GetComponent<GiftItemView>().claimBt);

		Assert.True(RunUntil(() => window.giftList.Count == 0));
		lock (server.player)
		{
			// The server got the single claim for gift "1" and has no gifts left.
			Assert.Equal("1", Assert.Single(server.received.OfType<RequestOnReceiveGift>()).GiftId);
			Assert.Empty(server.player.gifts);
		}
		Assert.Equal(gems + 10, UserInformation.diamond);
		Assert.Equal(0, UserInformation.giftCount);
		// The counter text, the dot and giftCount all read zero once the only gift is claimed.
		Assert.Equal("0", window.giftNumber.text);
		Assert.False(dot.point.activeSelf);

		Back();
		Assert.True(RunUntil(() => !window.gameObject.activeSelf));
		Assert.Empty(LoggedExceptions);
	}

	[Fact]
	public void ClaimAllAddsEveryGiftThoughTheWindowIsClosedDuringItsAnimation()
	{
		GameServer.Server server = Boot(setUp: p =>
		{
			// The second gift copies the first one's commodity, so the two are equal rewards under
			// IDs "1" and "2".
			GiftItem second = new GiftItem();
			second.GiftId = "2";
			second.Commodity = p.gifts[0].Commodity;
			p.gifts.Add(second);
		});
		int gems = UserInformation.diamond;
		Tap("GiftButton");
		GiftWindowController window = Find("GiftWindow").GetComponent<GiftWindowController>();
		Assert.True(RunUntil(() => window.giftList.Count == 2));

		// Closed as soon as the server has claimed them and the first reward shows.
		Tap(window.claimAllBt);
		// Back is pressed as soon as the first gems arrive, during the reward animation.
		Assert.True(RunUntil(() => UserInformation.diamond > gems));
		Back();
		Assert.True(RunUntil(() => !window.gameObject.activeSelf));
		// Both 10-gem gifts are still added, +20 in all, although the window closed part way.
		Assert.Equal(gems + 20, UserInformation.diamond);
		Assert.Equal(0, UserInformation.giftCount);
		lock (server.player)
			Assert.Equal(UserInformation.diamond, server.player.info.Diamonds);
		Assert.Empty(LoggedExceptions);
	}

	[Fact]
	public void WithNoGiftWaitingTheGiftButtonHasNoDot()
	{
		Boot(setUp: p => p.gifts.Clear());

		RedPointView dot = Find("GiftButton").GetComponent<RedPointView>();
		// A dot object that is missing or inactive in the hierarchy both count as no dot.
		Assert.True(dot.point == null || !dot.point.activeInHierarchy);
		Assert.Empty(LoggedExceptions);
	}

	[Fact]
	public void TheDaysFirstEntryShowsTheCalendarWhichClaimsTheDayAndItsCloseLeadsToTheNotices()
	{
		// A default lastLogonDay makes this boot the day's first entry, so the calendar opens on
		// its own.
		Boot(setUp: p => p.lastLogonDay = default(DateTime));

		LogonRewardView calendar = null;
		Assert.True(RunUntil(() => (calendar = UnityEngine.Object.FindObjectOfType<LogonRewardView>()) != null && UserInformation.hasGetBonus));
		Assert.Equal("1 / 30", calendar.dayText.text);
		// Only the first day's reward carries its claimed tag.
		Assert.True(calendar.listWrapper[0].GetComponent<RewardItem>().bonusGetTag.activeSelf);
		Assert.False(calendar.listWrapper[1].GetComponent<RewardItem>().bonusGetTag.activeSelf);

		Back();
		NoticesWindow notices = null;
		// The notices window counts as open when it rests at y = 20.
		Assert.True(RunUntil(() => !calendar.gameObject.activeSelf && (notices = UnityEngine.Object.FindObjectOfType<NoticesWindow>()) != null
			&& notices.transform.position.y == 20));
		Assert.Equal(NoticeAndActivityData.baseUrl + "/Notice.htm", notices.transform.Find("WebView").GetComponent<WebViewBehavior>().url);

		Back();
		Assert.True(RunUntil(() => !notices.gameObject.activeSelf));
		Assert.Empty(LoggedExceptions);
	}

	[Fact]
	public void AGemPriceThePlayerCantPayOpensTheGemsWindowWhosePacksStayUnpaidAndWhoseCloseLeavesTheTasks()
	{
		// With 0 gems the tasks' refresh cannot be paid.
		GameServer.Server server = Boot(setUp: p => p.info.Diamonds = 0);
		Tap("DailyTaskButton");
		DailyTaskWindow tasks = null;
		Assert.True(RunUntil(() => (tasks = UnityEngine.Object.FindObjectOfType<DailyTaskWindow>()) != null && tasks.transform.position.y == 0));

		// The tasks' refresh costs gems.
		Tap("DailyTask(Clone)/RefreshButton");

		GemsWindowView gems = null;
		Assert.True(RunUntil(() => (gems = UnityEngine.Object.FindObjectOfType<GemsWindowView>()) != null && gems.transform.position.y == 0
			&& GemsWindowView.isActive));
		Assert.Equal("165", gems.gemsItems[0].number.text);
		// Without the gems the window opens in place of the refresh's confirm dialog.
		Assert.False(ConfirmWindow.isActive);

		// Billing answers unpaid: nothing goes to the server. A purchase that the store reports (a
		// test's own) goes to the server, which doesn't confirm it: no gems, and it isn't consumed.
		string sku = IAPHelper.iapEvent[gems.gemsItems[0].index];
		Tap(gems.gemsItems[0]);
		EngineHost.RunFrames(5, 0.05f);
		lock (server.player)
			Assert.Empty(server.received.OfType<RequestVerifyIAP>());
		// The purchase's JSON carries the same productId as the SKU, and "signature" is the value
		// checked on the server side.
		AndroidIab.TestSetPurchase(new Purchase(sku, "{\"productId\":\"" + sku + "\"}", "signature"));
		Tap(gems.gemsItems[0]);
		Assert.True(RunUntil(() => { lock (server.player) return server.received.OfType<RequestVerifyIAP>().Any(); }));
		// The extra frames let the server's reply be handled before the gems are compared.
		EngineHost.RunFrames(10, 0.05f);
		lock (server.player)
		{
			Assert.Equal("signature", Assert.Single(server.received.OfType<RequestVerifyIAP>()).ParaList[0].Signature);
			Assert.Equal(0, server.player.info.Diamonds);
		}
		Assert.Equal(0, UserInformation.diamond);
		bool stillOwned = false;
		// The assert right after the call relies on the callback having run before
		// QueryInventoryAsync returns.
		AndroidIab.QueryInventoryAsync((result, inventory) => stillOwned = inventory.HasPurchase(sku));
		Assert.True(stillOwned);

		// Its close puts away only the gems window; the back key then closes the tasks.
		Tap(gems.colseButton);
		Assert.True(RunUntil(() => !gems.gameObject.activeSelf));
		EngineHost.RunFrames(10, 0.05f);
		// The tasks window stays open behind the closed gems window until the back key.
		Assert.True(tasks.gameObject.activeSelf);
		Back();
		Assert.True(RunUntil(() => !tasks.gameObject.activeSelf));
		Assert.Empty(LoggedExceptions);
	}

	[Fact]
	public void TheFriendPointsNoticeShowsThePlayersPointsAndItsCloseHidesIt()
	{
		Boot(setUp: p => p.info.FriendPoints = 30);

		Tap("FriendPointButton");
		FriendPointWindow window = Find("FriendPointWindow").GetComponent<FriendPointWindow>();
		// The points text is already set before the window's scale animation ends.
		Assert.Equal("30", window.friendPoint.text);
		Assert.True(RunUntil(() => window.transform.localScale.x == 1));

		Tap(window.closeButton);
		// The close hides the window at once, with no wait.
		Assert.False(window.gameObject.activeSelf);
		Assert.Empty(LoggedExceptions);
	}

	[Fact]
	public void TheVideoButtonWithNoVideoReadySaysSo()
	{
		Boot();

		Tap(UnityEngine.Object.FindObjectOfType<VedioButton>());

		// The tip shows in the same step as the tap.
		Assert.True(TextTips.isActive);
		Assert.Empty(LoggedExceptions);
	}
}
