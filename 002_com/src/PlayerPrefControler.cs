using UnityEngine;

/// <summary>
/// One-time tutorial and prompt flags (0 or 1) and the Halloween timer, kept in PlayerPrefs.
/// Callers set the fields and call SavePrefs themselves; LoadPrefs runs once at start-up.
/// </summary>
public static class PlayerPrefControler
{
	public static int firstFail = 0;
	public static int firstOpenComboMission = 0;
	public static int firstOpenRandomMission = 0;
	public static int firstInHalloweenTask = 0;
	public static int firstInHalloweenShop = 0;
	public static int firstInGacha = 0;
	public static int firstInWeapon = 0;
	public static int researchTrigger = 0;
	public static int buyAkTrigger = 0;
	public static int skillUnlocked = 0;
	public static int needRated = 0;
	public static int haveRated = 0;
	public static int needLike = 0;
	public static int haveLiked = 0;
	public static int musicClose = 0;
	/// <summary>
	/// Seconds of play counted from tutorial step 11 on (ApplicationLifeTrace.Update).
	/// </summary>
	public static float inHalloweenTime = 0;

	// firstFail and skillUnlocked use the keys that MissionUIManager and Hero also write directly.
	private const string FIRST_FAIL = "first_fail";
	private const string SKILL_UNLOCK = "skill_unlock";

	public static void LoadPrefs()
	{
		firstFail = PlayerPrefs.GetInt(FIRST_FAIL, 0);
		firstOpenComboMission = PlayerPrefs.GetInt("firstOpenComboMission", 0);
		firstOpenRandomMission = PlayerPrefs.GetInt("firstOpenRandomMission", 0);
		firstInHalloweenTask = PlayerPrefs.GetInt("firstInHalloweenTask", 0);
		firstInHalloweenShop = PlayerPrefs.GetInt("firstInHalloweenShop", 0);
		firstInGacha = PlayerPrefs.GetInt("firstInGacha", 0);
		firstInWeapon = PlayerPrefs.GetInt("firstInWeapon", 0);
		researchTrigger = PlayerPrefs.GetInt("researchTrigger", 0);
		buyAkTrigger = PlayerPrefs.GetInt("buyAkTrigger", 0);
		skillUnlocked = PlayerPrefs.GetInt(SKILL_UNLOCK, 0);
		needRated = PlayerPrefs.GetInt("needRated", 0);
		haveRated = PlayerPrefs.GetInt("haveRated", 0);
		needLike = PlayerPrefs.GetInt("needLike", 0);
		haveLiked = PlayerPrefs.GetInt("haveLiked", 0);
		musicClose = PlayerPrefs.GetInt("musicClose", 0);
		// The saved music switch holds from the start (MusicManager mutes by it when it wakes).
		SoundManager._isMusicClose = musicClose == 1;
		inHalloweenTime = PlayerPrefs.GetFloat("inHalloweenTime", 0);
	}

	public static void SavePrefs()
	{
		PlayerPrefs.SetInt(FIRST_FAIL, firstFail);
		PlayerPrefs.SetInt("firstOpenComboMission", firstOpenComboMission);
		PlayerPrefs.SetInt("firstOpenRandomMission", firstOpenRandomMission);
		PlayerPrefs.SetInt("firstInHalloweenTask", firstInHalloweenTask);
		PlayerPrefs.SetInt("firstInHalloweenShop", firstInHalloweenShop);
		PlayerPrefs.SetInt("firstInGacha", firstInGacha);
		PlayerPrefs.SetInt("firstInWeapon", firstInWeapon);
		PlayerPrefs.SetInt("researchTrigger", researchTrigger);
		PlayerPrefs.SetInt("buyAkTrigger", buyAkTrigger);
		PlayerPrefs.SetInt(SKILL_UNLOCK, skillUnlocked);
		PlayerPrefs.SetInt("needRated", needRated);
		PlayerPrefs.SetInt("haveRated", haveRated);
		PlayerPrefs.SetInt("needLike", needLike);
		PlayerPrefs.SetInt("haveLiked", haveLiked);
		PlayerPrefs.SetInt("musicClose", musicClose);
		PlayerPrefs.SetFloat("inHalloweenTime", inHalloweenTime);
		PlayerPrefs.Save();
	}
}
