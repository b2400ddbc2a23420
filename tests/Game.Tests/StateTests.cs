using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;
using com.lantevan.userinfo;

public class StateTests
{
	public StateTests()
	{
		TestWorld.Reset();
	}

	static string NewPrefsDir()
	{
		string dir = Path.Combine(Path.GetTempPath(), "state-tests-" + Guid.NewGuid().ToString("N"));
		EngineHost.SetPaths(dir, dir);
		return dir;
	}

	[Fact]
	public void UserInformationTakesInitThenStatus()
	{
		UserInfo info = new UserInfo();
		info.UserId = 42;
		info.Coins = 1000;
		info.Diamonds = 30;
		info.UpgradeStones = 7;
		info.Tutorial = (short)TutorialsControler.GetCurrentStep();
		GunInformation gun = new GunInformation();
		gun.Uid = 501;
		gun.GunId = 1204;
		gun.Level = 3;
		gun.Quality = 2;
		info.Guns = new List<GunInformation> { gun };
		info.EquippedGuns = new List<int> { 501 };
		info.GunTechLevels = new Dictionary<int, int> { { 1 * 5 + 4, 2 } };
		ResponseUserInit init = new ResponseUserInit();
		init.UserInfo = info;

		UserInformation.initialUserData(init.UserInfo);

		Assert.Equal(42, UserInformation.userID);
		Assert.Equal(1000, UserInformation.coins);
		Assert.Equal(30, UserInformation.diamond);
		Assert.Equal(7, UserInformation.upgradeStones);
		Assert.Equal(new[] { 501, -1, -1, -1 }, GameGlobal.currentGunsUId);
		Assert.Equal(1204, UserInformation.GetGunIdByUid(501));
		Assert.Equal(3, GameGlobal.GetGunLevel(0));
		Assert.Equal(2, UserInformation.GetGunQualityByUid(501));
		Assert.Equal(-1, UserInformation.GetGunIdByUid(-1));
		Assert.Equal(2, UserInformation.weaponLevel[1, 4]);

		UserStatus status = new UserStatus();
		status.CurrCoins = 400;
		status.CurrDiamonds = 25;
		status.CurrStones = 9;
		UserInformation.SetResource(status);

		Assert.Equal(400, UserInformation.coins);
		Assert.Equal(25, UserInformation.diamond);
		Assert.Equal(9, UserInformation.upgradeStones);
	}

	[Fact]
	public void PrefsSavedComeBackWithLoadPrefs()
	{
		string dir = NewPrefsDir();
		PlayerPrefControler.haveRated = 1;
		PlayerPrefControler.firstOpenRandomMission = 1;
		PlayerPrefControler.skillUnlocked = 1;
		PlayerPrefControler.inHalloweenTime = 90f;
		PlayerPrefControler.SavePrefs();
		PlayerPrefControler.haveRated = 0;
		PlayerPrefControler.firstOpenRandomMission = 0;
		PlayerPrefControler.skillUnlocked = 0;
		PlayerPrefControler.inHalloweenTime = 0f;

		EngineHost.SetPaths(dir, dir);
		PlayerPrefControler.LoadPrefs();

		Assert.Equal(1, PlayerPrefControler.haveRated);
		Assert.Equal(1, PlayerPrefControler.firstOpenRandomMission);
		Assert.Equal(1, PlayerPrefControler.skillUnlocked);
		Assert.Equal(90f, PlayerPrefControler.inHalloweenTime);
		Assert.Equal(0, PlayerPrefControler.firstFail);
	}

	[Fact]
	public void LoadPrefsReadsTheFlagsOtherScreensWriteByHand()
	{
		NewPrefsDir();
		// MissionUIManager and Hero save these two flags with PlayerPrefs directly.
		PlayerPrefs.SetInt("first_fail", 1);
		PlayerPrefs.SetInt("skill_unlock", 1);

		PlayerPrefControler.LoadPrefs();

		Assert.Equal(1, PlayerPrefControler.firstFail);
		Assert.Equal(1, PlayerPrefControler.skillUnlocked);
	}

	[Fact]
	public void LinkedAccountIdsComeBackAfterRestart()
	{
		string dir = NewPrefsDir();
		StorageManager.SaveFBID("fb1,guid-a");
		StorageManager.SaveFBID("fb2,guid-b");
		StorageManager.SaveGoogleID("g1,guid-a");

		EngineHost.SetPaths(dir, dir);
		GameGlobal.GetFacebookIds();
		GameGlobal.GetGoogleIds();

		Assert.Equal("guid-a", GameGlobal.dictionaryFBtoGuid["fb1"]);
		Assert.Equal("guid-b", GameGlobal.dictionaryFBtoGuid["fb2"]);
		Assert.Equal("guid-a", GameGlobal.dictionaryGoogleToGuid["g1"]);
	}

	[Fact]
	public void LoadLevelAsyncLoadsAfterLoadingStepAndBackReturns()
	{
		List<string> built = new List<string>();
		EngineHost.SceneBuilder = name => built.Add(name);
		bool loaded = false;

		LoadingView.LoadLevelAsync(SceneType.Menu, () => loaded = built.Contains("Menu"));
		Assert.True(LoadingView.isLoading);
		EngineHost.RunFrame(0.02f);
		Assert.Empty(built);
		RunUntilLoaded();

		Assert.Equal(new[] { "Menu" }, built);
		Assert.True(loaded);
		Assert.Equal(SceneType.Menu, LoadingView.currentScene);
		Assert.Equal(SceneType.Menu, SceneController.currentScene);

		LoadingView.LoadLevelAsync(SceneType.WorldScene);
		// A second request during a load is ignored.
		LoadingView.LoadLevelAsync(SceneType.Gacha);
		RunUntilLoaded();
		Assert.Equal(SceneType.WorldScene, LoadingView.currentScene);

		LoadingView.LoadLevelBack();
		RunUntilLoaded();

		Assert.Equal(new[] { "Menu", "WorldScene", "Menu" }, built);
		Assert.Equal(SceneType.Menu, LoadingView.currentScene);
	}

	static void RunUntilLoaded()
	{
		for (int i = 0; i < 10 && LoadingView.isLoading; i++)
			EngineHost.RunFrame(0.02f);
		Assert.False(LoadingView.isLoading);
	}
}
