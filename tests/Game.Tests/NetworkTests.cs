/*
 * Tests the client's network layer on its own, without booting the game: Client's connect,
 * sendRequest and regDisconnect, and HttpClient.VersionCheck against the test server. Each test
 * waits on a ManualResetEventSlim for at most 5000 ms before it checks what the callback stored.
 */
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BrariRio.ClientAPI;
using com.lantevan.logon;
using Thrift.Protocol;
using Xunit;

public class NetworkTests
{
	public NetworkTests()
	{
		TestWorld.Reset();
	}

	/// <summary>
	/// Returns once the connect callback has fired, whether or not the connection succeeded.
	/// RequestWithoutServerEndsWithNull needs that, since it connects to a port with no listener.
	/// </summary>
	static Client Connected(int port, int timeoutSeconds)
	{
		Client client = new Client(timeoutSeconds, new com.lantevan.zeo.MessageFactory());
		ManualResetEventSlim done = new ManualResetEventSlim();
		client.connect("127.0.0.1", port, state => done.Set(), null);
		Assert.True(done.Wait(5000));
		return client;
	}

	[Fact]
	public void RequestWithoutServerEndsWithNull()
	{
		// Listening on port 0 gets a free port from the system; stopping the listener leaves
		// nothing bound there.
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int freePort = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();

		Client client = Connected(freePort, 2);
		Assert.False(client.hasConnected());
		ManualResetEventSlim done = new ManualResetEventSlim();
		// reply starts out non-null, so Assert.Null proves the callback itself passed null.
		TBase reply = new LogonResponse();
		object state = null;
		client.sendRequest(0, new LogonRequest(), (message, s) => { reply = message; state = s; done.Set(); }, "state");
		Assert.True(done.Wait(5000));
		Assert.Null(reply);
		Assert.Equal("state", state);
	}

	[Fact]
	public void DisconnectCallbackRunsOnlyWhenTheConnectionDrops()
	{
		GameServer.Server server = TestWorld.StartServer();
		ManualResetEventSlim dropped = new ManualResetEventSlim();

		Client first = Connected(server.GamePort, 5);
		first.regDisconnect(() => dropped.Set());
		first.disconnect();
		// A disconnect the client asks for itself must not fire the callback within 500 ms.
		Assert.False(dropped.Wait(500));

		Client second = Connected(server.GamePort, 5);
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
		// The client reports 1.0.10 while the server's latest is 1.0.11, which sets needUpdate.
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
