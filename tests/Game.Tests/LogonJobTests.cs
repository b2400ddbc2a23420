using System.Linq;
using com.lantevan.common;
using UnityEngine;
using Xunit;
using static TestWorld;

/// <summary>The log-in choice (BootStrap) and the new player's name and portrait (LogonPage).</summary>
public class LogonJobTests
{
	public LogonJobTests()
	{
		Reset();
	}

	// A dialog's OK, once it has grown to its size.
	static void TapOk(string dialog)
	{
		Transform window = Find(dialog).transform;
		Assert.True(RunUntil(() => window.localScale == Vector3.one));
		Tap(dialog + "/Ok");
	}

	static void TypeName(string name)
	{
		Tap("PutNamePage/InputBar");
		Assert.True(EngineHost.Type(name));
		EngineHost.RunFrame(0.05f);
	}

	[Fact]
	public void ANewPlayerNamesHimselfAndPicksAPortraitAndTheGameGoesOnToTheTutorialBattle()
	{
		GameServer.Server server = Boot(newPlayer: true);
		Assert.Equal(SceneType.LogonPage, LoadingView.currentScene);
		Assert.Null(GameObject.Find("ChooseHeroType"));
		UITextInput input = Find("PutNamePage/InputBar").GetComponent<UITextInput>();

		// A name of spaces, then one with a character the page refuses, typed on the keyboard that
		// a tap on the field opens: a tip each, and the page stays.
		TypeName("  ");
		Tap("PutNamePage/Next");
		Assert.True(ConfirmWindow.isActive);
		TapOk("ConfirmWindow(Clone)");
		Assert.False(ConfirmWindow.isActive);
		TypeName("Zed<3");
		Tap("PutNamePage/Next");
		Assert.True(ConfirmWindow.isActive);
		Back();
		Assert.False(ConfirmWindow.isActive);
		Assert.Null(GameGlobal.registerName);
		Find("PutNamePage");

		// The dice gives a name; the player types his own over it, and Next hands it on to the portraits.
		Tap("PutNamePage/Sifter");
		Assert.False(string.IsNullOrEmpty(input.text));
		string name = "Zed 3";
		TypeName(name);
		Assert.Equal(name, input.text);
		Tap("PutNamePage/Next");
		Assert.Null(GameObject.Find("PutNamePage"));
		Assert.Null(GameObject.Find("ChooseHeroType/LeftArrow"));
		Tap("ChooseHeroType/RightArrow");
		Tap("ChooseHeroType/RightArrow");
		Tap("ChooseHeroType/RightArrow");
		Assert.Null(GameObject.Find("ChooseHeroType/RightArrow"));
		Tap("ChooseHeroType/LeftArrow");
		Tap("ChooseHeroType/StartButton");

		// The choice reaches the server, then the game leaves for the tutorial battle (whose own
		// start is the battle's tests' part).
		Assert.True(RunUntil(() => LoadingView.isLoading));
		lock (server.player)
		{
			RequestUpdateName sent = Assert.Single(server.received.OfType<RequestUpdateName>());
			Assert.Equal(name, sent.Name);
			Assert.Equal((byte)2, sent.AvatarId);
			Assert.Equal(name, server.player.info.NickName);
		}
		Assert.Equal(name, UserInformation.nickName);
		Assert.Empty(LoggedExceptions);
		Assert.True(RunUntil(() => LoadingView.currentScene == SceneType.Test_Qi));
	}

	[Fact]
	public void ACancelledFacebookOrGooglePlusLogInOffersTheChoiceAgainAndGuestStillGoesOn()
	{
		GameServer.Server server = Boot(atTheChoice: true);

		// Google+: the plugin's sign-in is cancelled, nothing is bound, the choice is there again.
		Tap("ChooseLogon/GooglePlus");
		Find("ChooseLogon");
		Assert.False(ConfirmWindow.isActive || NetWorkMask.isActive);
		lock (server.player)
			Assert.Empty(server.received.OfType<com.lantevan.logon.BindRequest>());

		Tap("ChooseLogon/Facebook");
		Assert.Null(GameObject.Find("ChooseLogon"));
		Assert.True(ConfirmWindow.isActive);
		Assert.Equal(StaticData.textSettings.CONNECT_FB_ERROR, ConfirmWindow.GetInstance().words.text);
		TapOk("ConfirmWindow(Clone)");

		Tap("ChooseLogon/Guest");
		Assert.True(RunUntil(() => LoadingView.currentScene == SceneType.Menu));
		Assert.Empty(LoggedExceptions);
	}

	[Fact]
	public void BootStrapLoadedAgainAfterTheServerWasLostMakesNoSecondOfWhatItKeeps()
	{
		GameServer.Server server = Boot();
		// TapjoyControl came along from BootStrap, its offers' credit with it.
		Assert.Single(Object.FindObjectsOfType<TapjoyControl>());

		// The daily tasks are open when the server goes away: after the retries the tip, then the
		// way back to the first page, where the window kept across scenes is closed.
		Tap("DailyTaskButton");
		DailyTaskWindow tasks = null;
		Assert.True(RunUntil(() => (tasks = Object.FindObjectOfType<DailyTaskWindow>()) != null && tasks.transform.position.y == 0));
		server.Stop();
		Assert.True(RunUntil(() => TextTips.isActive, 10));
		TapOk("TextTips(Clone)");
		Assert.True(ConfirmWindow.isActive);
		server.Start();
		TapOk("ConfirmWindow(Clone)");
		Assert.True(RunUntil(() => LoadingView.currentScene == SceneType.BootStrap
			&& Object.FindObjectOfType<ChooseLogon>().delegateGuest != null));
		Assert.True(RunUntil(() => !tasks.gameObject.activeSelf));
		Tap("ChooseLogon/Guest");
		Assert.True(RunUntil(() => LoadingView.currentScene == SceneType.Menu));

		Assert.Single(Object.FindObjectsOfType<VunglePlugin>());
		Assert.Single(Object.FindObjectsOfType<TapjoyControl>());
		Assert.True(Object.FindObjectsOfType<MusicManager>().Length <= 1);
		Assert.True(Object.FindObjectsOfType<ExitGameController>().Length <= 1);
		Assert.Empty(LoggedExceptions);
	}

	[Fact]
	public void AfterAPacksDownloadTheLogInChoiceStaysClearItsBackKeyStaysThereAndGuestGoesOn()
	{
		Boot(setUp: p => { p.halloweenCount = 5; p.leftHalloweenCount = 5; });
		Tap("HalloweenEntrance");
		Assert.True(RunUntil(() => LoadingView.currentScene == SceneType.BootStrap && !LoadingView.isLoading
			&& Object.FindObjectOfType<ChooseLogon>().delegateGuest != null));

		// A minute at the choice: no mask, no tip, no dialog over it.
		EngineHost.RunFrames(1200, 0.05f);
		Assert.False(NetWorkMask.isActive);
		Assert.DoesNotContain(Object.FindObjectsOfType<NetWorkMask>(), m => m.gameObject.activeSelf);
		Assert.False(TextTips.isActive || ConfirmWindow.isActive);
		Back();
		EngineHost.RunFrames(20, 0.05f);
		Assert.Equal(SceneType.BootStrap, LoadingView.currentScene);

		Tap("ChooseLogon/Guest");
		Assert.True(RunUntil(() => LoadingView.currentScene == SceneType.Menu && !LoadingView.isLoading));
		Assert.Empty(LoggedExceptions);
	}
}
