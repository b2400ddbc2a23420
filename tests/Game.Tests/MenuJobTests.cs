using System.Linq;
using com.lantevan.shop;
using UnityEngine;
using Xunit;
using static TestWorld;

/// <summary>Jobs reached from the booted Menu by taps and the back key.</summary>
public class MenuJobTests
{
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
		foreach (string[] building in new[] { new[] { "Airfield", "WorldScene" }, new[] { "Laboratory", "DeviceCenter" },
			new[] { "Ordnance", "WeaponCenter" }, new[] { "Gacha", "Gacha" }, new[] { "Shop", "SundryGoods" } })
		{
			Assert.Equal(seen, LoggedExceptions.Count);
			Tap(building[0] + "/" + building[0] + "(Clone)/Image");
			Assert.True(RunUntil(() => Application.loadedLevelName == building[1] && !LoadingView.isLoading), building[0]);
			EngineHost.RunFrames(20, 0.05f);
			seen = LoggedExceptions.Count;
			Back();
			Assert.True(RunUntil(() => Application.loadedLevelName == "Menu" && !LoadingView.isLoading), building[1]);
			EngineHost.RunFrames(10, 0.05f);
		}
		Assert.Equal(seen, LoggedExceptions.Count);
	}

	[Fact]
	public void AClosedBuildingDoesntGoToItsScene()
	{
		// At level 1 the casino is closed: its model is the base one, with no way in.
		Boot();

		Tap("Gacha/Base(Clone)");
		EngineHost.RunFrames(20, 0.05f);

		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Empty(LoggedExceptions);
	}

	[Fact]
	public void TheDailyTasksShowTheServersFiveEachWithItsOwnButtonAndAFinishedOnePaysItsReward()
	{
		GameServer.Server server = Boot(setUp: p => p.dailyTasks[0].CurrValue = p.dailyTasks[0].TargetValue);
		int coins = UserInformation.coins;

		Tap("DailyTaskButton");
		DailyTaskWindow window = null;
		UIContainer rows = null;
		Assert.True(RunUntil(() => (window = Object.FindObjectOfType<DailyTaskWindow>()) != null && window.transform.position.y == 0
			&& (rows = window.transform.Find("TaskList").GetComponent<UIContainer>()).Count == 5
			&& rows[4].transform.Find("Target/Title").GetComponent<NativeTextSprite>().text == "Collector"));

		// The first task is done: its claim button shows; the others have their Go buttons, each its own.
		ItemTarget[] targets = Enumerable.Range(0, 5).Select(i => rows[i].transform.Find("Target").GetComponent<ItemTarget>()).ToArray();
		BaseButton claim = targets[0].transform.Find("Reward").GetComponent<BaseButton>();
		Assert.True(claim.gameObject.activeSelf);
		Assert.False(targets[0].goButton.gameObject.activeSelf);
		Component[] buttons = new Component[] { claim }.Concat(targets.Skip(1).Select(t => t.goButton)).ToArray();
		for (int i = 0; i < 5; i++)
		{
			Assert.True(buttons[i].gameObject.activeSelf);
			Assert.Same(rows[i].transform, buttons[i].transform.parent.parent);
		}
		Assert.Equal(5, buttons.Distinct().Count());

		Tap(claim);

		Assert.True(RunUntil(() => UserInformation.coins == coins + 100));
		lock (server.player)
			Assert.Equal((short)1, Assert.Single(server.received.OfType<RequestGetReward>()).TaskID);
		Assert.True(NoticeAndActivityData.dailyTaskList[0].GotRewards);
		Assert.False(claim.gameObject.activeSelf);
		Assert.True(targets[0].gotTag.activeSelf);

		// Back closes the window.
		Back();
		Assert.True(RunUntil(() => !window.gameObject.activeSelf));
		Assert.Empty(LoggedExceptions);
	}
}
