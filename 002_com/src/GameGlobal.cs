using System;
using System.Collections.Generic;
using UnityEngine;
using com.lantevan.battle;

/// <summary>
/// Session-wide game state: the account Guid, the selected task and mission type, the guns taken
/// into battle, what the running battle has collected, and flags passed between scenes.
/// </summary>
public static class GameGlobal
{
	#region account

	private static string _guid;

	/// <summary>
	/// The game account this device logs in with. A new one is made on first use; it is kept in
	/// PlayerPrefs, and replaced when a linked Facebook/Google account belongs to another Guid.
	/// </summary>
	public static string Guid
	{
		get
		{
			if (string.IsNullOrEmpty(_guid))
			{
				_guid = PlayerPrefs.GetString("Guid", "");
				if (_guid.Length == 0)
					Guid = System.Guid.NewGuid().ToString();
			}
			return _guid;
		}
		set
		{
			_guid = value;
			PlayerPrefs.SetString("Guid", value);
			PlayerPrefs.Save();
		}
	}

	public static string gcmRegisterID = "";
	public static int FeedbackId;
	public static Dictionary<string, string> dictionaryFBtoGuid = new Dictionary<string, string>();
	public static Dictionary<string, string> dictionaryGoogleToGuid = new Dictionary<string, string>();
	public static string registerName;
	public static int registerImageIndex;

	public static void GetFacebookIds()
	{
		dictionaryFBtoGuid = ReadIds(StorageManager.LoadFBIDs());
	}

	public static void GetGoogleIds()
	{
		dictionaryGoogleToGuid = ReadIds(StorageManager.LoadGoogleIDs());
	}

	private static Dictionary<string, string> ReadIds(string[] entries)
	{
		Dictionary<string, string> ids = new Dictionary<string, string>();
		foreach (string entry in entries)
		{
			string[] pair = entry.Split(',');
			if (pair.Length == 2)
				ids[pair[0]] = pair[1];
		}
		return ids;
	}

	#endregion

	#region task

	/// <summary>
	/// The selected task: (type+1)*100000 + series*1000 + chapter*100 + index.
	/// </summary>
	public static int currentTaskID;
	public static int currentSeries = 1;
	public static MissionType missionType = MissionType.KeyMission;

	public static int currentChapter
	{
		get { return currentTaskID % 1000 / 100; }
	}

	public static int currentTask
	{
		get { return currentTaskID % 100; }
	}

	public static MissionType GetMissionType()
	{
		return missionType;
	}

	/// <summary>
	/// True when the reward wave table has a row for the current task.
	/// </summary>
	public static bool IsTaskHasBonusWave()
	{
		return RewardWaveData.rewardWaveDictionnary != null && RewardWaveData.rewardWaveDictionnary.ContainsKey(currentTaskID);
	}

	public static bool isChallengeOpen = true;
	public static bool isRandomMissionOpen = true;
	/// <summary>
	/// The event is on while the log-in gives it plays and the version reply names its pack.
	/// </summary>
	public static bool isHalloweenOpen
	{
		get { return UserInformation.halloweenCount > 0 && AssetDownLoadControl.halloweenVersion > 0; }
	}

	/// <summary>
	/// The soul converter opens once the log-in has given its four exchange tiers.
	/// </summary>
	public static bool canEnterHalloweenShop
	{
		get { return ConstantData.halloweenRewardData != null && ConstantData.halloweenRewardData.Count >= 4; }
	}

	public static int lostCount;
	public static int gameWinCount;

	#endregion

	#region guns and titles

	/// <summary>
	/// The uid of the gun equipped in each category, -1 for none.
	/// </summary>
	public static int[] currentGunsUId = new int[] { -1, -1, -1, -1 };
	public static GunCategory currentGunCategory = GunCategory.MachineGun;
	public static TitleType usingTitle = TitleType.None;
	public static int usingTitleLevel;
	public static TitleType helpTitle = TitleType.None;
	public static int helpTitleLevel;

	/// <summary>
	/// Level of the gun equipped in the category, 0 when the slot is empty.
	/// </summary>
	public static int GetGunLevel(int category)
	{
		return UserInformation.GetGunLevelByUid(currentGunsUId[category]);
	}

	#endregion

	#region battle

	/// <summary>
	/// Multipliers of the map's weather on damage, special value and spread.
	/// </summary>
	public static float[] weatherAddition = new float[] { 1f, 1f, 1f };
	public static int zombieGiftBox;
	public static int zombieGiftCoin;
	public static int zombieSoulAmount;
	public static int killZombieAmount;

	/// <summary>
	/// Asks the server to start the current task with the carried friend; the reply takes the war
	/// points off, then onBegin runs and the battle scene loads.
	/// </summary>
	public static void BeginNewBattle(Action onBegin = null)
	{
		int friendId = NetWorkData.carryFriend != null ? NetWorkData.carryFriend.UserId : 0;
		// The helper's title is the carried friend's.
		com.lantevan.userinfo.Title title = NetWorkData.carryFriend != null ? NetWorkData.carryFriend.CurrentTitle : null;
		helpTitle = title != null ? (TitleType)title.Id : TitleType.None;
		helpTitleLevel = title != null ? title.Level : 0;
		NetworkCenter.RequestGoBattle(currentTaskID, friendId, response =>
		{
			UserInformation.warPoint = response.WarPoint;
			if (onBegin != null)
				onBegin();
			LoadingView.LoadLevelAsync(SceneType.Test_Qi);
		});
	}

	public static void ResetGamingData()
	{
		zombieGiftBox = 0;
		zombieGiftCoin = 0;
		zombieSoulAmount = 0;
		killZombieAmount = 0;
		GameFlag.hasStart = false;
		GameFlag.isGameOver = false;
		GameFlag.gameFailed = false;
		GameFlag.duringRevive = false;
		GameFlag.hasRevivedByShare = false;
		GameFlag.bossHadFirstAttack = false;
	}

	public static void GiftBoxAdd(int amount)
	{
		zombieGiftBox += amount;
	}

	public static void GiftCoinAdd(int amount)
	{
		zombieGiftCoin += amount;
	}

	public static void ZombieSoulAdd(int amount)
	{
		zombieSoulAmount += amount;
	}

	/// <summary>
	/// true runs the game at normal speed, false pauses it.
	/// </summary>
	public static void SetTimeScale(bool isRunning)
	{
		Time.timeScale = isRunning ? 1f : 0f;
	}

	#endregion

	#region between scenes

	public static bool isBackEnable = true;
	public static bool isAnimationPlay = false;
	public static bool isTest = false;
	public static bool isShopRefresh = false;
	public static double gemsDiscount;
	public static int updateApkWindowShowCount;
	public static ScriptableObstacle needUpgradeDeviceData;
	public static bool toGunDialogFromMissionMap = false;
	public static bool toDeviceCenterFromMissionMap = false;
	public static bool toShopFromAddCoins = false;

	#endregion
}
