using System;
using System.IO;
using UnityEngine;
using Xunit;

public class BootTests
{
	// NetworkCenter reads the version server's address once, so the boot's server takes the port that
	// TestWorld fixed for it before any test ran.
	static GameServer.Server server;

	public BootTests()
	{
		TestWorld.Reset();
		if (server == null)
		{
			server = new GameServer.Server(0, TestWorld.VersionPort);
			server.Start();
		}
	}

	// The start's boot, from a clean engine and no connection, against the server with this player;
	// then, before quitting, the test's own look at the scene.
	static string Boot(short tutorialStep, Action then = null)
	{
		lock (server.player)
		{
			server.player.info.UserId = 4321;
			server.player.info.NickName = "Booted";
			server.player.info.Coins = 777;
			server.player.info.Level = 3;
			server.player.info.Tutorial = tutorialStep;
		}
		try
		{
			string scene = Player.Program.Boot(server, 300);
			if (then != null)
				then();
			return scene;
		}
		finally
		{
			// Quitting drops the connection without the reconnect that a lost one starts.
			EngineHost.Quit();
		}
	}

	[Fact]
	public void BootReachesTheMenuWithTheServersPlayer()
	{
		Assert.Equal("Menu", Boot(17));
		Assert.Equal(SceneType.Menu, LoadingView.currentScene);
		Assert.Equal(4321, UserInformation.userID);
		Assert.Equal("Booted", UserInformation.nickName);
		Assert.Equal(3, UserInformation.level);
		// The coins, with the day's login bonus if this was the day's first log-in.
		lock (server.player)
			Assert.Equal(server.player.info.Coins, UserInformation.coins);
	}

	[Fact]
	public void NewPlayerBootsIntoTheTutorialBattleOfTheFirstTask()
	{
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try
		{
			// The battle's first seconds: its task's map and zombies load.
			Assert.Equal("Test_Qi", Boot(0, () => TestWorld.RunUntil(() => false, 1)));
		}
		finally
		{
			Console.SetOut(console);
		}
		Assert.Equal(101100, GameGlobal.currentTaskID);
		Assert.Equal(1, TutorialsControler.GetCurrentStep());
		Assert.DoesNotContain("KeyNotFoundException", log.ToString());
	}

	[Fact]
	public void TheMenusHalloweenEntranceShowsWhileTheEventHasPlaysAndAPack()
	{
		bool shown = true;
		lock (server.player)
		{
			server.player.halloweenCount = 0;
			server.player.resourceVersion = "1_1_1";
		}
		Boot(17, () => shown = UnityEngine.Object.FindObjectOfType<HalloweenEntrance>() != null);
		Assert.False(shown);

		TestWorld.Reset();
		lock (server.player)
		{
			server.player.halloweenCount = 5;
			server.player.resourceVersion = "1_1_0";
		}
		Boot(17, () => shown = UnityEngine.Object.FindObjectOfType<HalloweenEntrance>() != null);
		Assert.False(shown);

		TestWorld.Reset();
		lock (server.player)
			server.player.resourceVersion = "1_1_1";
		Boot(17, () => shown = UnityEngine.Object.FindObjectOfType<HalloweenEntrance>() != null);
		Assert.True(shown);
	}
}
