/*
 * Keeps the player's state in static fields that any screen reads and changes. initialUserData
 * rebuilds it from the login reply: it clears and refills the gun lists, takes over the reply's
 * device, material and title lists, and writes the equipped guns, title, mission and tutorial step
 * into GameGlobal, MissionData and TutorialsControler. Lookups by gun uid, device, material or
 * title index search their list in order and fall back to 0 (or -1 for a gun id) when nothing
 * matches. Setting tickets or zombieSoulAmount through their properties notifies any listeners.
 */
using System;
using System.Collections.Generic;
using com.lantevan.userinfo;

/// <summary>
/// The player's state as the server last sent it, changed locally by the screens in between. It is
/// filled at login from the UserInfo of ResponseUserInit; each reply with a UserStatus then sets the
/// three currencies. Guns are kept as parallel lists indexed alike (id, uid, level, quality).
/// </summary>
public static class UserInformation
{
	#region profile

	public static int userID;
	public static string nickName;
	public static int defaultImageIndex;
	public static string imageURL;
	public static int level;
	public static int experience;
	public static int currLevelExp;
	public static int fullWP;
	public static int warPoint;
	public static int freeWPCount;
	public static int hitPoint;
	public static int refulePoint;
	public static Title currentTitle;
	private static List<Title> _titles = new List<Title>();

	public static int logonDay;
	public static int logonLevel;
	public static bool hasGetBonus;
	public static bool receiveNotification;
	public static bool isPaidUser;
	public static bool hasBinded;
	public static bool startPackerAvailable;
	public static int shareTimes;
	public static int carryTimes;
	public static int friendPoints;
	public static int addFriendPoints;
	public static int giftCount;

	#endregion

	#region resources

	public static int coins;
	public static int diamond;
	public static int upgradeStones;
	public static bool hasFreeTickets;
	public static int freeGachaCount;
	public static int halloweenCount;
	public static int buyChancesPrice;

	public static event Action<int> delegateOnTicketsChange;
	public static event Action<int> delegateOnSoulChange;

	/// <summary>
	/// Backing fields; writing them directly would skip the change events, so other code goes
	/// through the properties.
	/// </summary>
	private static int _tickets;
	private static int _zombieSoulAmount;

	public static int tickets
	{
		get { return _tickets; }
		set
		{
			_tickets = value;
			// The event fires on every set, even when the value is unchanged, and listeners
			// receive the new value.
			if (delegateOnTicketsChange != null)
				delegateOnTicketsChange(value);
		}
	}

	public static int zombieSoulAmount
	{
		get { return _zombieSoulAmount; }
		set
		{
			_zombieSoulAmount = value;
			if (delegateOnSoulChange != null)
				delegateOnSoulChange(value);
		}
	}

	/// <summary>
	/// Only the three currencies come from UserStatus; tickets and zombie souls are left as they
	/// are.
	/// </summary>
	public static void SetResource(UserStatus status)
	{
		coins = status.CurrCoins;
		diamond = status.CurrDiamonds;
		upgradeStones = status.CurrStones;
	}

	/// <summary>
	/// Drops every change listener; a screen that subscribed calls it when it is destroyed.
	/// </summary>
	public static void ResetDelegate()
	{
		delegateOnTicketsChange = null;
		delegateOnSoulChange = null;
	}

	#endregion

	#region guns

	public static List<int> gunList = new List<int>();
	public static List<int> gunsUID = new List<int>();
	public static List<int> gunsLevel = new List<int>();
	/// <summary>
	/// AddGun appends to all four gun lists together, so index i in each describes the same gun.
	/// </summary>
	private static List<int> _gunsQuality = new List<int>();

	/// <summary>
	/// Tech level per gun category and GunProperty; the server keys them category * 5 + property.
	/// </summary>
	public static int[,] weaponLevel = new int[5, 5];

	public static void AddGun(int gunId, int level, int quality, int uid)
	{
		gunList.Add(gunId);
		gunsUID.Add(uid);
		gunsLevel.Add(level);
		_gunsQuality.Add(quality);
	}

	/// <summary>
	/// An unknown uid gives -1 here, but 0 from the level and quality lookups.
	/// </summary>
	public static int GetGunIdByUid(int uid)
	{
		int index = gunsUID.IndexOf(uid);
		// IndexOf stops at the first match, so if a uid appears twice, the first gun added wins.
		return index < 0 ? -1 : gunList[index];
	}

	public static int GetGunLevelByUid(int uid)
	{
		int index = gunsUID.IndexOf(uid);
		return index < 0 ? 0 : gunsLevel[index];
	}

	public static int GetGunQualityByUid(int uid)
	{
		int index = gunsUID.IndexOf(uid);
		return index < 0 ? 0 : _gunsQuality[index];
	}

	#endregion

	#region devices, materials and titles

	public static List<DeviceInformation> deviceList = new List<DeviceInformation>();
	public static List<NormalMaterialInformation> materialNormal = new List<NormalMaterialInformation>();
	private static List<int> _keyMaterials = new List<int>();

	public static int GetDeviceResearchLevel(int deviceId)
	{
		DeviceInformation device = deviceList.Find(d => d.DeviceId == deviceId);
		return device == null ? 0 : device.ResearchLevel;
	}

	public static int GetDeviceUpgradeLevel(int deviceId, int researchLevel)
	{
		DeviceInformation device = deviceList.Find(d => d.DeviceId == deviceId);
		int level;
		// The result is 0 when the device is missing, has no level map, or has no entry for that
		// research level.
		if (device == null || device.UpgradeLevels == null || !device.UpgradeLevels.TryGetValue(researchLevel, out level))
			return 0;
		return level;
	}

	public static int GetMaterialAmount(int materialId)
	{
		NormalMaterialInformation material = materialNormal.Find(m => m.MaterialId == materialId);
		return material == null ? 0 : material.Amount;
	}

	/// <summary>
	/// A new entry starts at Amount 0 and then gets amount added, so a negative amount lowers the
	/// count.
	/// </summary>
	public static void AddNormalMaterial(int materialId, int amount)
	{
		NormalMaterialInformation material = materialNormal.Find(m => m.MaterialId == materialId);
		if (material == null)
		{
			material = new NormalMaterialInformation();
			material.MaterialId = materialId;
			materialNormal.Add(material);
		}
		material.Amount += amount;
	}

	public static bool CheckKeymaterial(int materialId)
	{
		return _keyMaterials.Contains(materialId);
	}

	public static void AddKeyMaterial(int materialId)
	{
		// The check keeps each key material id in the list at most once.
		if (!_keyMaterials.Contains(materialId))
			_keyMaterials.Add(materialId);
	}

	/// <summary>
	/// Level of the title with this index (0-3), 0 when the player doesn't have it.
	/// </summary>
	public static int GetTitleLevel(int titleIndex)
	{
		Title title = _titles.Find(t => t.Id == titleIndex);
		return title == null ? 0 : title.Level;
	}

	/// <summary>
	/// Title rewards are 6001-6004, for title index 0-3.
	/// </summary>
	public static bool CheckHasTitle(int rewardId)
	{
		// For example, 6003 % 10 - 1 = 2, so title index 2 is checked; an id ending in 0 gives
		// index -1, which matches no title.
		return GetTitleLevel(rewardId % 10 - 1) > 0;
	}

	#endregion

	/// <summary>
	/// Takes the whole state from the login reply, including the equipped guns and title, the
	/// mission progress and the tutorial step.
	/// </summary>
	public static void initialUserData(UserInfo info)
	{
		userID = info.UserId;
		nickName = info.NickName;
		defaultImageIndex = info.AvatarId;
		level = info.Level;
		experience = info.Experience;
		currLevelExp = info.CurrLevelNeedExp;
		coins = info.Coins;
		diamond = info.Diamonds;
		upgradeStones = info.UpgradeStones;
		// Assigned through the property, so ticket listeners fire at login; zombieSoulAmount is
		// not set here.
		tickets = info.Tickets;
		friendPoints = info.FriendPoints;
		warPoint = info.WarPoint;
		fullWP = info.FullWP;
		hitPoint = info.HitPoint;
		refulePoint = info.RefulePoint;
		logonDay = info.LogonDay;
		logonLevel = info.LogonLevel;
		hasGetBonus = info.HasGetBonus;
		receiveNotification = info.ReceiveNotification;
		isPaidUser = info.IsPaidUser;
		shareTimes = info.ShareTimes;

		// Clearing the lists first means a second login replaces the guns instead of adding to
		// them.
		gunList.Clear();
		gunsUID.Clear();
		gunsLevel.Clear();
		_gunsQuality.Clear();
		if (info.Guns != null)
		{
			foreach (GunInformation gun in info.Guns)
				AddGun(gun.GunId, gun.Level, gun.Quality, gun.Uid);
		}
		// Each equipped-gun slot takes the uid at the same position in the reply, or -1 if there
		// is none: with three slots and EquippedGuns [12, 40], the slots become 12, 40 and -1.
		for (int i = 0; i < GameGlobal.currentGunsUId.Length; i++)
		{
			GameGlobal.currentGunsUId[i] = info.EquippedGuns != null && i < info.EquippedGuns.Count ? info.EquippedGuns[i] : -1;
		}
		// A fresh array means categories missing from the reply read 0. Key 13, for example, goes
		// to category 2, property 3.
		weaponLevel = new int[5, 5];
		if (info.GunTechLevels != null)
		{
			foreach (KeyValuePair<int, int> tech in info.GunTechLevels)
				weaponLevel[tech.Key / 5, tech.Key % 5] = tech.Value;
		}

		// The reply's own list objects are kept, so later AddNormalMaterial calls change them. A
		// null list becomes an empty one, so Find still works.
		deviceList = info.Devices ?? new List<DeviceInformation>();
		materialNormal = info.NormalMaterials ?? new List<NormalMaterialInformation>();
		_keyMaterials.Clear();
		if (info.KeyMaterials != null)
		{
			foreach (KeyMaterialInformation material in info.KeyMaterials)
				_keyMaterials.Add(material.MaterialId);
		}

		_titles = info.Titles ?? new List<Title>();
		currentTitle = info.CurrentTitle;
		// The title id is cast straight to TitleType; with no current title the game shows None at
		// level 0.
		GameGlobal.usingTitle = currentTitle != null ? (TitleType)currentTitle.Id : TitleType.None;
		GameGlobal.usingTitleLevel = currentTitle != null ? currentTitle.Level : 0;

		// Without a mission in the reply, MissionData keeps whatever it held before.
		if (info.Mission != null)
			MissionData.initialMainMissionData(info.Mission);
		// SetStep is only called when the server's step differs from the local one.
		if (info.Tutorial != TutorialsControler.GetCurrentStep())
			TutorialsControler.SetStep(info.Tutorial);
	}
}
