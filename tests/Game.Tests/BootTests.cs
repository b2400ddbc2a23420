using System;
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
	}

	// The start's boot, from a clean engine and no connection, against the server with this player.
	static string Boot(short tutorialStep)
	{
		if (server == null)
		{
			server = new GameServer.Server(0, TestWorld.VersionPort);
			server.Start();
		}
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
			return Player.Program.Boot(server, 300);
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
	public void NewPlayerBootsIntoTheTutorialBattle()
	{
		Assert.Equal("Test_Qi", Boot(0));
		Assert.Equal(4321, UserInformation.userID);
	}
}
