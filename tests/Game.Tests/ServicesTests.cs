using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using BrariRio.ClientAPI;
using com.lantevan.iap;
using FTRuntime;
using Thrift.Protocol;
using UnityEngine;
using Xunit;

public class ServicesTests
{
	const float Dt = 0.05f;

	public ServicesTests()
	{
		TestWorld.Reset();
	}

	static void BindEmptyPrefabBundle()
	{
		string folder = Path.Combine(Path.GetTempPath(), "services-tests-bundle");
		Directory.CreateDirectory(folder);
		PrefabAssetManager.Bind(AssetBundle.CreateFromFile(folder));
	}

	static void Tap(TouchableObject button)
	{
		Vector3 screen = Camera2D.instance.camera.WorldToScreenPoint(button.transform.position);
		Vector2 point = new Vector2(screen.x, screen.y);
		EngineHost.SetTouches(new Touch { fingerId = 1, position = point, phase = TouchPhase.Began });
		EngineHost.RunFrame(Dt);
		EngineHost.SetTouches(new Touch { fingerId = 1, position = point, phase = TouchPhase.Ended });
		EngineHost.RunFrame(Dt);
	}

	static ConfirmWindow ShownConfirmWindow(System.Action ok, System.Action cancel)
	{
		BindEmptyPrefabBundle();
		ConfirmWindow window = ConfirmWindow.GetInstance();
		window.InitialWindow("Sure?", ok, cancel);
		// The buttons of the placeholder window, laid out apart from each other.
		window.okButton.rectangle.Size = window.cancelButton.rectangle.Size = window.closeButton.rectangle.Size = new Vector2(80, 40);
		window.okButton.transform.localPosition = new Vector3(-100, -50, -1);
		window.cancelButton.transform.localPosition = new Vector3(100, -50, -1);
		window.closeButton.transform.localPosition = new Vector3(200, 100, -1);
		EngineHost.RunFrames(20, Dt);
		return window;
	}

	[Fact]
	public void ConfirmWindowOkRunsOnlyTheOkActionOnce()
	{
		int oks = 0, cancels = 0;
		ConfirmWindow window = ShownConfirmWindow(() => oks++, () => cancels++);

		Tap(window.okButton);
		Tap(window.okButton);

		Assert.Equal(new[] { 1, 0 }, new[] { oks, cancels });
		Assert.False(ConfirmWindow.isActive);
		Assert.False(window.gameObject.activeSelf);
	}

	[Fact]
	public void ConfirmWindowCancelAndCloseRunTheCancelAction()
	{
		int oks = 0, cancels = 0;
		ConfirmWindow window = ShownConfirmWindow(() => oks++, () => cancels++);
		Tap(window.cancelButton);
		Assert.Equal(new[] { 0, 1 }, new[] { oks, cancels });

		window.InitialWindow("Again?", () => oks++, () => cancels++);
		EngineHost.RunFrames(20, Dt);
		Tap(window.closeButton);
		Assert.Equal(new[] { 0, 2 }, new[] { oks, cancels });
	}

	[Fact]
	public void ConfirmOpenedFromAnOkActionKeepsItsOwnActions()
	{
		int firstOks = 0, secondOks = 0, secondCancels = 0;
		ConfirmWindow window = null;
		window = ShownConfirmWindow(() =>
		{
			firstOks++;
			window.InitialWindow("Second?", () => secondOks++, () => secondCancels++);
		}, null);

		Tap(window.okButton);
		Assert.True(ConfirmWindow.isActive);
		EngineHost.RunFrames(20, Dt);
		Tap(window.okButton);

		Assert.Equal(new[] { 1, 1, 0 }, new[] { firstOks, secondOks, secondCancels });
	}

	static readonly FieldInfo NetworkClient = typeof(NetworkCenter).GetField("_client", BindingFlags.NonPublic | BindingFlags.Static);

	/// <summary>Runs the purchase against the server stand-in, through a client connected as NetworkCenter's.</summary>
	static RecordingClient Purchase(GameServer.Server server, string sku)
	{
		Client client = new Client(5, new com.lantevan.zeo.MessageFactory());
		ManualResetEventSlim connected = new ManualResetEventSlim();
		client.connect("127.0.0.1", server.GamePort, state => connected.Set(), null);
		Assert.True(connected.Wait(5000));
		RecordingClient recorder = new RecordingClient(client);
		NetworkClient.SetValue(null, recorder);
		try
		{
			IAPHelper.SetGemsID(0);
			IAPHelper.LaunchPurchase(sku);
			// Frames run until every reply is in and handled on the main thread.
			for (int i = 0; i < 100; i++)
			{
				Thread.Sleep(20);
				EngineHost.RunFrame(Dt);
				if (i > 10 && recorder.replies == recorder.sent.Count)
					break;
			}
			EngineHost.RunFrames(5, Dt);
		}
		finally
		{
			NetworkClient.SetValue(null, null);
			client.disconnect();
		}
		return recorder;
	}

	[Fact]
	public void UnpaidPurchaseAddsNoGemsAndSendsNoVerification()
	{
		BindEmptyPrefabBundle();
		MainThreadRunner.GetInstance();
		GameServer.Server server = TestWorld.StartServer();
		UserInformation.diamond = 100;
		int serverGems = server.player.info.Diamonds;

		RecordingClient recorder = Purchase(server, IAPHelper.iapEvent[0]);

		Assert.Empty(recorder.sent);
		Assert.Equal(100, UserInformation.diamond);
		Assert.Equal(serverGems, server.player.info.Diamonds);
	}

	[Fact]
	public void PurchaseTheServerDoesNotConfirmAddsNoGemsAndIsNotConsumed()
	{
		BindEmptyPrefabBundle();
		MainThreadRunner.GetInstance();
		GameServer.Server server = TestWorld.StartServer();
		string sku = IAPHelper.iapEvent[0];
		AndroidIab.TestSetPurchase(new Purchase(sku, "{\"productId\":\"" + sku + "\"}", "signature"));
		UserInformation.diamond = 100;
		int serverGems = server.player.info.Diamonds;

		RecordingClient recorder = Purchase(server, sku);

		RequestVerifyIAP verify = Assert.IsType<RequestVerifyIAP>(Assert.Single(recorder.sent));
		Assert.True(verify.IsBuy);
		Assert.Equal("signature", verify.ParaList[0].Signature);
		Assert.Equal(1, recorder.replies);
		Assert.Equal(100, UserInformation.diamond);
		Assert.Equal(serverGems, server.player.info.Diamonds);
		bool stillOwned = false;
		AndroidIab.QueryInventoryAsync((result, inventory) => stillOwned = inventory.HasPurchase(sku));
		Assert.True(stillOwned);
	}
}
