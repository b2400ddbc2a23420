using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using BrariRio.ClientAPI;
using com.lantevan.logon;
using com.lantevan.shop;
using com.lantevan.userinfo;
using Thrift.Protocol;
using UnityEngine;
using Xunit;
using static TestWorld;

public class MenuTests
{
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
		server = TestWorld.StartServer();
		ManualResetEventSlim connected = new ManualResetEventSlim();
		client.connect("127.0.0.1", server.GamePort, state => connected.Set(), null);
		Assert.True(connected.Wait(5000));
		recorder = new RecordingClient(client);
		NetworkClient.SetValue(null, recorder);
		// As after logging in.
		NetworkUserId.SetValue(null, server.player.info.UserId);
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
}
