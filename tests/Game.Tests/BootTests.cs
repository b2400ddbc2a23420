using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

public class BootTests
{
	static int versionPort;
	static GameServer.Server server;

	// NetworkCenter reads the version server's address once, when a test first touches it, so the
	// address is fixed before any test runs: a free port here, which the boot's server then takes.
	[ModuleInitializer]
	internal static void FixVersionServer()
	{
		TcpListener free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		versionPort = ((IPEndPoint)free.LocalEndpoint).Port;
		free.Stop();
		Environment.SetEnvironmentVariable("ZD_VERSION_URL", "http://127.0.0.1:" + versionPort);
	}

	// The start's boot, from a clean engine and no connection, against the server with this player.
	static string Boot(short tutorialStep)
	{
		if (server == null)
		{
			server = new GameServer.Server(0, versionPort);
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
		EngineHost.Reset();
		typeof(NetworkCenter).GetField("_client", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		LoadingView.isLoading = false;
		LoadingView.currentScene = SceneType.None;
		UserInformation.userID = 0;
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
		Assert.Equal(777, UserInformation.coins);
		Assert.Equal(3, UserInformation.level);
	}

	[Fact]
	public void NewPlayerBootsIntoTheTutorialBattle()
	{
		Assert.Equal("Test_Qi", Boot(0));
		Assert.Equal(4321, UserInformation.userID);
	}
}
