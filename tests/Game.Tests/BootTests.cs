/*
 * Boots the game against the test server through TestWorld and checks where it lands. The cases
 * are the Menu with the server's player copied into UserInformation, a new player's tutorial
 * battle, the Halloween entrance shown or hidden by the player's fields, and German tables under a
 * German system language. Each test starts from the Reset in the constructor, and the Halloween
 * test resets again before each later boot.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class BootTests
{
	public BootTests()
	{
		TestWorld.Reset();
	}

	/// <summary>
	/// Sets fields on the server's player before the boot, so each value checked on the client can
	/// only have come from the server.
	/// </summary>
	static void ThePlayer(GameServer.Player player)
	{
		player.info.UserId = 4321;
		player.info.NickName = "Booted";
		player.info.Coins = 777;
		player.info.Level = 3;
	}

	[Fact]
	public void BootReachesTheMenuWithTheServersPlayer()
	{
		// Boot hands back the server so its player can be read after the client has synced.
		GameServer.Server server = TestWorld.Boot(setUp: ThePlayer);
		Assert.Equal(SceneType.Menu, LoadingView.currentScene);
		Assert.Equal(4321, UserInformation.userID);
		Assert.Equal("Booted", UserInformation.nickName);
		Assert.Equal(3, UserInformation.level);
		// The coins, with the day's login bonus if this was the day's first log-in.
		lock (server.player)
			Assert.Equal(server.player.info.Coins, UserInformation.coins);
		Assert.Empty(TestWorld.LoggedExceptions);
	}

	[Fact]
	public void NewPlayerBootsIntoTheTutorialBattleOfTheFirstTask()
	{
		TestWorld.Boot(newPlayer: true, setUp: ThePlayer);
		Assert.Equal("Test_Qi", Application.loadedLevelName);
		Assert.Equal(4321, UserInformation.userID);
		// The battle's first seconds: its task's map and zombies load.
		TestWorld.RunUntil(() => false, 1);
		// The RunUntil above has a condition that never holds, so it runs out its whole limit
		// before these checks.
		Assert.Equal(101100, GameGlobal.currentTaskID);
		Assert.Equal(1, TutorialsControler.GetCurrentStep());
		// Only KeyNotFoundException is ruled out here; other logged exceptions don't fail this
		// test.
		Assert.DoesNotContain(TestWorld.LoggedExceptions, e => e.Contains("KeyNotFoundException"));
	}

	[Fact]
	public void TheMenusHalloweenEntranceShowsWhileTheEventHasPlaysAndAPack()
	{
		// Of the three boots, only the last one shows the entrance; it pairs the nonzero count of
		// the second with the version string of the first.
		TestWorld.Boot(setUp: p => { p.halloweenCount = 0; p.resourceVersion = "1_1_1"; });
		Assert.Null(UnityEngine.Object.FindObjectOfType<HalloweenEntrance>());

		TestWorld.Reset();
		TestWorld.Boot(setUp: p => { p.halloweenCount = 5; p.resourceVersion = "1_1_0"; });
		Assert.Null(UnityEngine.Object.FindObjectOfType<HalloweenEntrance>());

		TestWorld.Reset();
		TestWorld.Boot(setUp: p => { p.halloweenCount = 5; p.resourceVersion = "1_1_1"; });
		Assert.NotNull(UnityEngine.Object.FindObjectOfType<HalloweenEntrance>());
	}

	[Fact]
	public void OnAGermanDeviceTheDailyTasksAndTheLaboratoryShowTheirGermanTables()
	{
		// Set before Boot, so the client picks its tables from this language as it starts.
		Application.systemLanguage = SystemLanguage.German;
		// At level 7, past stage 101202: the laboratory is open.
		TestWorld.Boot(setUp: p => { p.info.Level = 7; p.info.Mission.Chapter = 2; p.info.Mission.TaskIndex = 2; });

		TestWorld.Tap("DailyTaskButton");
		DailyTaskWindow window = null;
		// The window is captured inside the condition for the wait after Back. The condition holds
		// only once the window sits at y 0 and one item's title reads "Sammler".
		Assert.True(TestWorld.RunUntil(() => (window = UnityEngine.Object.FindObjectOfType<DailyTaskWindow>()) != null && window.transform.position.y == 0
			&& window.GetComponentsInChildren<ItemTarget>().Any(t => t.transform.Find("Title").GetComponent<NativeTextSprite>().text == "Sammler")));
		TestWorld.Back();
		// The window must be inactive before the laboratory is tapped.
		Assert.True(TestWorld.RunUntil(() => !window.gameObject.activeSelf));
		TestWorld.Tap("Laboratory/Laboratory(Clone)/Image");
		// The scene type can change before loading ends, so both are awaited before the card is
		// read.
		Assert.True(TestWorld.RunUntil(() => LoadingView.currentScene == SceneType.DeviceCenter && !LoadingView.isLoading));
		Assert.StartsWith("Batterie", UnityEngine.Object.FindObjectOfType<DeviceCard>().deviceName.text);
		Assert.Empty(TestWorld.LoggedExceptions);
	}
}
