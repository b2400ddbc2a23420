using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BrariRio.ClientAPI;
using com.lantevan.common;
using com.lantevan.logon;
using com.lantevan.userinfo;
using Thrift.Protocol;
using Xunit;

public class NetworkTests
{
	public NetworkTests()
	{
		TestWorld.Reset();
	}

	static Client Connected(int port, int timeoutSeconds, List<string> log)
	{
		Client client = new Client(timeoutSeconds, new com.lantevan.zeo.MessageFactory());
		client.regLogCallback((tag, message) => { lock (log) log.Add(tag + ": " + message); });
		ManualResetEventSlim done = new ManualResetEventSlim();
		client.connect("127.0.0.1", port, state => done.Set(), null);
		Assert.True(done.Wait(5000));
		return client;
	}

	static TBase Request(Client client, TBase request, out object state)
	{
		ManualResetEventSlim done = new ManualResetEventSlim();
		TBase reply = null;
		object gotState = null;
		client.sendRequest(0, request, (message, s) => { reply = message; gotState = s; done.Set(); }, "state");
		Assert.True(done.Wait(5000));
		state = gotState;
		return reply;
	}

	[Fact]
	public void LogonRequestComesBackAsLogonResponse()
	{
		GameServer.Server server = TestWorld.StartServer();
		List<string> log = new List<string>();
		Client client = Connected(server.GamePort, 5, log);
		Assert.True(client.hasConnected());
		LogonRequest request = new LogonRequest();
		request.Guid = "guid-1";
		object state;
		LogonResponse response = Assert.IsType<LogonResponse>(Request(client, request, out state));
		Assert.Equal(server.player.info.UserId, response.Uid);
		Assert.Equal("state", state);
		Assert.Equal("guid-1", server.player.guid);
		client.disconnect();
	}

	[Fact]
	public void InfoReachesTheServerAndGetsNoReply()
	{
		GameServer.Server server = TestWorld.StartServer();
		List<string> log = new List<string>();
		Client client = Connected(server.GamePort, 5, log);
		RequestUpdateTutorial tutorial = new RequestUpdateTutorial();
		tutorial.Tutorial = 7;
		client.sendInfo(tutorial);
		// Frames are handled in order, so the tutorial is stored once this reply is in.
		object state;
		Assert.IsType<LogonResponse>(Request(client, new LogonRequest(), out state));
		Assert.Equal(7, server.player.info.Tutorial);
		Assert.DoesNotContain(log, line => line.Contains("unexpected"));
		client.disconnect();
	}

	[Fact]
	public void RequestWithoutServerEndsWithNull()
	{
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int freePort = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();

		Client client = Connected(freePort, 2, new List<string>());
		Assert.False(client.hasConnected());
		object state;
		Assert.Null(Request(client, new LogonRequest(), out state));
		Assert.Equal("state", state);
	}

	[Fact]
	public void UnansweredRequestTimesOutWithNull()
	{
		GameServer.Server server = TestWorld.StartServer();
		Client client = Connected(server.GamePort, 1, new List<string>());
		// The game server stand-in has no answer for an asset-version request.
		object state;
		Assert.Null(Request(client, new RequestAssetVersion(), out state));
		Assert.True(client.hasConnected());
		client.disconnect();
	}

	[Fact]
	public void DisconnectCallbackRunsOnlyWhenTheConnectionDrops()
	{
		GameServer.Server server = TestWorld.StartServer();
		ManualResetEventSlim dropped = new ManualResetEventSlim();

		Client first = Connected(server.GamePort, 5, new List<string>());
		first.regDisconnect(() => dropped.Set());
		first.disconnect();
		Assert.False(dropped.Wait(500));

		Client second = Connected(server.GamePort, 5, new List<string>());
		second.regDisconnect(() => dropped.Set());
		server.Stop();
		Assert.True(dropped.Wait(5000));
		Assert.False(second.hasConnected());
	}

	[Fact]
	public void VersionCheckGivesTheGameServerAddressAnUpdateAndThePacksAboveTheClients()
	{
		GameServer.Server server = TestWorld.StartServer();
		server.player.latestVersion = "1.0.11";
		HttpClient.VersionCheck check = new HttpClient.VersionCheck(server.VersionUrl, "Android", new com.lantevan.message.common.MessageFactory());
		ManualResetEventSlim done = new ManualResetEventSlim();
		HttpClient.VersionResponse version = null;
		check.asynCheckVersion(3, "com.lantevan.zew", "1.0.10", (response, state) => { version = response; done.Set(); }, null);
		Assert.True(done.Wait(5000));
		Assert.Equal("127.0.0.1:" + server.GamePort, version.serverUrl);
		Assert.True(version.needUpdate);
		Assert.Equal("0", version.forceUpdate);

		// Halloween (module 2) is at 1 on the server: a client without it gets its pack 1.
		done.Reset();
		TBase assets = null;
		check.asynCheckResourceVersion("com.lantevan.zew", 2, 0, (message, state) => { assets = message; done.Set(); }, null);
		Assert.True(done.Wait(5000));
		Assert.Equal("2_1", Assert.Single(Assert.IsType<Lantevan.common.AssetVersionInfo>(assets).AssetMap).Key);
	}
}
