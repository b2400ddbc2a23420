/*
 * Holds the game's fixed tuning values and its lazily loaded lookup tables. ConstantData fills its
 * skill, title and price tables in its static constructor, and GenerateServerData later swaps in
 * gem costs and cost dictionaries from a user-init response. Title passive values are derived from
 * a per-title base and step table and the player's title level. GamingStaticData and LevelData
 * each parse a tab-separated text asset the first time one of their properties is read, skipping
 * the header row and stopping at an end-marker row, then cache the resulting dictionary. The small
 * structs carry one parsed row each.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using UnityEngine;
using com.lantevan.battle;
using com.lantevan.userinfo;

public static class ConstantData
{
    #region 常量定义
    public static int reviveNeedGems = 5;
    public static int fullWPNeedGems = 10;//子弹盒 10宝石；
    public static int refreshShopNeedGems = 8;
    public static int refreshTaskNeedGems = 8;
    public static int upgradeAPKGems = 30;
    public static int bindGems = 30;

	public static int ShopOpenLevel = 5;
	public static int ShopOpenMissionLevel = 101202;
    public static int GachaOpenLevel = 6;
    public static int WeaponCenterOpenLevel = 7;

    public static int DeviceCenterOpenLevel = 3;
	public static int DeviceCenterOpenMissionLevel = 101104;
	
	/// <summary>
	/// Initialize sets four unlock entries here, while skillCoolingTime gets three.
	/// </summary>
	public static int[] skillUnlockLevel ;

    public static int[] skillCoolingTime;
    public static float addRatePercent = 1;
    public static float[,] titleInitiativeData;
    public static float[,] titlePassiveData;

    #endregion

    // 武器技术的升级周期，金币
    public static Dictionary<byte, List<int>> weaponTecUpgradeCoins = new Dictionary<byte, List<int>>();
    //apk研究的升级周期，金币几宝石.
    public static Dictionary<int, Dictionary<int, int>> deviceResearchPrice = new Dictionary<int, Dictionary<int, int>>();
    public static Dictionary<int, ZWeaponData> deviceCostData = new Dictionary<int, ZWeaponData>();
    public static Dictionary<int, ZWeaponData> gunCostData = new Dictionary<int, ZWeaponData>();
    public static Dictionary<int, int> halloweenRewardData = new Dictionary<int, int>();
    public static float[,] gemsData;
    /// <summary>
    /// Rate table read by GetDiamondExchange; while it is null or empty, that method falls back to
    /// the built-in table in InitialDiamondExchange.
    /// </summary>
    private static Dictionary<int, double> _diamondExchange;
    public static string[,] titleSkillDes;
    /// <summary>
    /// Runs Initialize before any ConstantData member is first used, so StaticData.textSettings and
    /// UserInformation must already be usable at that point.
    /// </summary>
    static ConstantData()
    {
        Initialize();
    }
    /// <summary>
    /// Gated on the unlocked mission ID from MissionData compared with ShopOpenMissionLevel, not on
    /// the player level in ShopOpenLevel.
    /// </summary>
    public static bool isShopOpen
    {
        get
        {
            return MissionData.GetUnlockedLevelID() >= ShopOpenMissionLevel;
        }
    }
    public static bool isDeviceCenterOpen
    {
        get
        {
            return MissionData.GetUnlockedLevelID() >= DeviceCenterOpenMissionLevel;
        }
    }
    /// <summary>
    /// Replaces the cost collections with empty ones, so calling this after GenerateServerData
    /// discards the server values and leaves GetDiamondExchange using its fallback table.
    /// </summary>
    public static void Initialize()
    {
        try
        {
            skillCoolingTime = new int[] { 90, 110, 100 };
            skillUnlockLevel = new int[] { 6, 8, 10 ,2};
            titleInitiativeData = new float[,] { { 6, 0.2f, 50 }, { 5, 5, 60 }, { 5, 0.3f, 45 }, { 300, 30, 50 } };
            titlePassiveData = new float[,] { { 5, 1 }, { 10, 1 }, { 10, 1 }, { 10, 2 } };
            gemsData = new float[,] { { 165, 4.99f }, { 345, 9.99f }, { 720, 19.99f }, { 1125, 29.99f}, { 1875, 49.99f }, { 3900, 99.99f }};
            #region cost data
            weaponTecUpgradeCoins = new Dictionary<byte, List<int>>();
            deviceResearchPrice = new Dictionary<int, Dictionary<int, int>>();
            deviceCostData = new Dictionary<int, ZWeaponData>();
            gunCostData = new Dictionary<int, ZWeaponData>();
            _diamondExchange = new Dictionary<int, double> ();
            
            #endregion
            // One row per title: column 0 is the passive text with the current value filled in,
            // column 1 is the second description line.
            string[,] skillDes = new string[4, 2];
            // Titles 0 and 2 truncate the value to int, and title 0 ends with "%." instead of the
            // right-hand text. Titles 1 and 3 use float ToString, so a value of 11 prints as "11"
            // and 10.5 prints as "10.5".
            skillDes[0, 0] = StaticData.textSettings.TITLE_SKILL_DES_1_LEFT_ARRAY[0] + ((int)GetTitlePassiveValue(0)).ToString()+"%.";
            skillDes[0, 1] = StaticData.textSettings.TITLE_SKILL_DES_2_ARRAY[0];

            skillDes[1, 0] = StaticData.textSettings.TITLE_SKILL_DES_1_LEFT_ARRAY[1] + GetTitlePassiveValue(1).ToString() + StaticData.textSettings.TITLE_SKILL_DES_1_RIGHT_ARRAY[1];
            skillDes[1, 1] = StaticData.textSettings.TITLE_SKILL_DES_2_ARRAY[1];

            skillDes[2, 0] = StaticData.textSettings.TITLE_SKILL_DES_1_LEFT_ARRAY[2] + ((int)GetTitlePassiveValue(2)).ToString() + StaticData.textSettings.TITLE_SKILL_DES_1_RIGHT_ARRAY[2];
            skillDes[2, 1] = StaticData.textSettings.TITLE_SKILL_DES_2_ARRAY[2];

            skillDes[3, 0] = StaticData.textSettings.TITLE_SKILL_DES_1_LEFT_ARRAY[3] + GetTitlePassiveValue(3).ToString() + StaticData.textSettings.TITLE_SKILL_DES_1_RIGHT_ARRAY[3];
            skillDes[3, 1] = StaticData.textSettings.TITLE_SKILL_DES_2_ARRAY[3];
            titleSkillDes = skillDes;

        }
        catch (Exception ex)
        {
            // The exception is swallowed after its frames are logged. Fields assigned before the
            // failure keep their new values, and titleSkillDes keeps whatever it held before.
            var st = new StackTrace(ex, true);
            for (int i = 0; i < st.FrameCount; i++)
            {
                var sf = st.GetFrame(i);
                UnityEngine.Debug.Log("High up the call stack, Method: " + sf.GetFileName() + ":" + sf.GetMethod() + ":" + sf.GetFileLineNumber());
            }
        }
    }
    /// <summary>
    /// Assigns the response's objects directly, so later changes to those dictionaries are seen
    /// here. A null or empty ExchangeGems makes GetDiamondExchange fall back to the built-in rates.
    /// </summary>
    public static void GenerateServerData(ResponseUserInit info)
    {
        ConstantData.reviveNeedGems = (info as ResponseUserInit).ReviveGems;
        ConstantData.refreshShopNeedGems = (info as ResponseUserInit).RefreshShopGems;
        ConstantData.refreshTaskNeedGems = (info as ResponseUserInit).RefreshTaskGems;
        ConstantData.fullWPNeedGems = (info as ResponseUserInit).FullWPGems;
        ConstantData.upgradeAPKGems = (info as ResponseUserInit).UpgradeAPKGems;
        ConstantData.bindGems = (info as ResponseUserInit).BindGems;
        ConstantData.weaponTecUpgradeCoins = (info as ResponseUserInit).WeaponUpgradeTecCoins;
        ConstantData.deviceCostData = (info as ResponseUserInit).DeviceCostData;
        ConstantData.gunCostData = (info as ResponseUserInit).GunCostData;
        ConstantData.deviceResearchPrice = (info as ResponseUserInit).ReseachDevPriceNew;
        _diamondExchange = (info as ResponseUserInit).ExchangeGems;
        ConstantData.halloweenRewardData = (info as ResponseUserInit).HalloweenExchangeData;
    }

    /// <summary>
    /// Each titlePassiveData row is {base, step per level}. Level 0 returns the bare base; higher
    /// levels add 1 and then step per level above the first. For title 3, row {10, 2}: level 0
    /// gives 10, level 1 gives 11, and level 3 gives 1 + 10 + 2*2 = 15.
    /// </summary>
    public static float GetTitlePassiveValue(int titleIndex)
    {
        if (UserInformation.GetTitleLevel(titleIndex) == 0)
            return titlePassiveData[titleIndex, 0];
        else
            return 1 + titlePassiveData[titleIndex, 0] + (UserInformation.GetTitleLevel(titleIndex) - 1) * titlePassiveData[titleIndex, 1];
    }

    /// <summary>
    /// Uses the current level as the multiplier, which is the formula for the next level. For title
    /// 3 at level 1 this gives 1 + 10 + 1*2 = 13, which equals GetTitlePassiveValue at level 2.
    /// </summary>
    public static float GetTitlePassiveNextValue(int titleIndex)
    {
        return 1 + titlePassiveData[titleIndex, 0] + UserInformation.GetTitleLevel(titleIndex) * titlePassiveData[titleIndex, 1];
    }

    /// <summary>
    /// Divides the amount by the rate stored for the id. With id 4002 at rate 3, an amount of 9
    /// returns 3. An unknown id logs an error and returns 1 whatever the amount.
    /// </summary>
    public static float GetDiamondExchange(int id, int amount)
    {
        if (_diamondExchange == null || _diamondExchange.Count == 0)
            InitialDiamondExchange();
        if (_diamondExchange.ContainsKey(id))
            return amount / (float)_diamondExchange[id];
        UnityEngine.Debug.LogError(id + "not find.");
        return 1;
    }

    /// <summary>
    /// Fallback used only when no server table is present. The f-suffixed entries are widened from
    /// float to double when stored.
    /// </summary>
    private static void InitialDiamondExchange()
    {
        _diamondExchange = new Dictionary<int, double> { {9001,100}, 
                {9003,0.5} ,
                {4001,5}, {4002,3}, {4003,1}, {4004,0.5},
                {4101,4}, {4102,2}, {4103,0.8f}, {4104,0.3f},
                {4201,2}, {4202,1}, {4203,0.5}, {4204,0.2f},
                {4301,2}, {4302,1}, {4303,0.5}, {4304,0.2f}
            };
    }

    /// <summary>
    /// Joins the building name, the shared open-tips text and the city name that MissionData
    /// returns for key mission (2, 1).
    /// </summary>
    public static string GetShopOpenTips()
    {
        return StaticData.textSettings.SHOP + StaticData.textSettings.BUILDING_OPEN_TIPS + MissionData.GetCityName(2, 1, MissionType.KeyMission);
    }

    /// <summary>
    /// Same pattern as the shop tip, but names the laboratory and the city of key mission (1, 3).
    /// </summary>
    public static string GetDeviceOpenTips()
    {
        return StaticData.textSettings.LABORATORY + StaticData.textSettings.BUILDING_OPEN_TIPS + MissionData.GetCityName(1, 3, MissionType.KeyMission);
    }
}



public static class GameConstant
{
    public const string PackageName = "com.lantevan.zew";
    public const string OldPackageName = "com.lantevan.zeo";


    public const string GameVersion = "1.0.10";
    public const string versioncode = "9";
    public const string CountlyServer = "http://countly.example";
    public const string EventCountlyServer = "http://event.example:8089";
    public const string MyCountlyKey = "com.lantevan.zeo";
    public const string CountlyAppKey = "COUNTLY_APP_KEY";
    /// <summary>
    /// 这个邮箱地址不能修改
    /// </summary>
    public const string FeedEmail = "feedback@game.example";
    public const string APPPage = "https://www.facebook.com/ExampleGamePage";
    public const string GoogleURL = "https://play.google.com/store/apps/details?id=com.lantevan.zew";
    public const string AmazonURL = "http://www.amazon.com/gp/mas/dl/android?p=com.lantevan.zew";//Amazon-same with google
    /// <summary>
    /// Unlike the consts above, this is a mutable static and can be changed at run time.
    /// </summary>
    public static int localAssetVersion = 11;
}

public class Names
{
    public static string string1 = "string11111";
    public static string string2 = "string2222&222";
    public static string string3 = "string3333&333";
}


public class GamingStaticData
{
  

    public static float ammoCostPercent = 1;
    public static float damagePercent = 1;
    public static float deviceHurtPercent = 1;

    private static Dictionary<int, LogonBonusData> _logonBonus;
    /// <summary>
    /// Loads the table on first read; later reads return the cached dictionary, even if it stayed
    /// empty because the asset was missing.
    /// </summary>
    public static Dictionary<int, LogonBonusData> logonBonus
    {
        get
        {
            if (_logonBonus == null)
            {
                InitialLogonBonusData();
            }
            return _logonBonus;
        }
    }

    private static void InitialLogonBonusData()
    {
        _logonBonus = new Dictionary<int, LogonBonusData>();
        // A missing asset leaves an empty dictionary rather than null, so the load is not retried
        // on later reads.
        TextAsset data = DataAssetManager.Load("Data/DataSettings/LoginBonus", typeof(TextAsset)) as TextAsset;
        if (data != null)
        {
            string fromServer = data.ToString();
            string[] Res = fromServer.Split('\n');
            // Starts at 1 to skip the header row.
            for (int i = 1; i < Res.Length; i++)
            {
                // Stops at any row whose text contains "end" anywhere, not only at an exact marker
                // row.
                if (Res[i].Contains("end"))
                    break;
                string[] info = Res[i].Split('\t');
                int id = int.Parse(info[0]);
                // Reads columns 0, 2, 4 and 6 as integers and column 5 as text; columns 1 and 3
                // are not read. int.Parse throws on a short or non-numeric row.
                LogonBonusData values = new LogonBonusData(int.Parse(info[0]), int.Parse(info[2]), int.Parse(info[4]), int.Parse(info[6]), info[5]);
                // Dictionary.Add throws on a duplicate id, which aborts the rest of the load.
                _logonBonus.Add(id, values);
            }
        }
    }

   
    private static Dictionary<int, TaskTextData> _taskData;
    public static Dictionary<int, TaskTextData> taskData
    {
        get
        {
            if (_taskData == null)
                InitialTaskData();
            return _taskData;
        }
    }
    private static void InitialTaskData()
    {
        _taskData = new Dictionary<int, TaskTextData>();
        // The path includes the current language, so the text comes from that language's folder. A
        // language changed after the first read is not picked up.
        TextAsset data = DataAssetManager.Load("Data/DataSettings/"+StaticData.language+"/Task", typeof(TextAsset)) as TextAsset;
        if (data != null)
        {
            string fromServer = data.ToString();
            string[] Res = fromServer.Split('\n');
            for (int i = 1; i < Res.Length; i++)
            {
                // The end marker here is "&&end", matched anywhere in the row.
                if (Res[i].Contains("&&end"))
                    break;
                string[] info = Res[i].Split('\t');
                TaskTextData values = new TaskTextData(info[1], info[2]);
                _taskData.Add(int.Parse(info[0]), values);
            }
        }
    }

    private static Dictionary<int, ZombieRewardData> _zombieRewardData;
    public static Dictionary<int, ZombieRewardData> zombieRewardData
    {
        get
        {
            if (_zombieRewardData == null)
                InitialZombieRewardData();
            return _zombieRewardData;
        }
    }
    private static void InitialZombieRewardData()
    {
        _zombieRewardData = new Dictionary<int, ZombieRewardData>();
        // Uses the same row format: a header row, tab-separated columns and an "end" marker row.
        TextAsset data = DataAssetManager.Load("Data/DataSettings/Halloweenmission", typeof(TextAsset)) as TextAsset;
        if (data != null)
        {
            string fromServer = data.ToString();
            string[] Res = fromServer.Split('\n');
            for (int i = 1; i < Res.Length; i++)
            {
                if (Res[i].Contains("end"))
                    break;
                string[] info = Res[i].Split('\t');
                // Columns 0 to 6 are id, coins, stones, soul rate, lower bound, upper bound and
                // damage rate. Because of the constructor's parameter order, column 4 becomes
                // soulsLower and column 5 becomes soulsUpper.
                ZombieRewardData values = new ZombieRewardData(int.Parse(info[0]), int.Parse(info[1]), int.Parse(info[2]),
                    int.Parse(info[3]), int.Parse(info[4]), int.Parse(info[5]), float.Parse(info[6]));
                _zombieRewardData.Add(int.Parse(info[0]), values);
            }
        }
    }

}

public struct ZombieRewardData
{
    public int id;
    public int coins;
    public int upgradeStones;
    public int soulsRate;
    public int soulsUpper;
    public int soulsLower;
    public float damageRate;

    /// <summary>
    /// Parameters take the lower soul bound before the upper one, which is the reverse of the field
    /// order.
    /// </summary>
    public ZombieRewardData(int id, int coins, int stones, int soulRate, int soulsLower, int soulsUpper, float damageRate)
    {
        this.id = id;
        this.coins = coins;
        this.upgradeStones = stones;
        this.soulsRate = soulRate;
        this.soulsUpper = soulsUpper;
        this.soulsLower = soulsLower;
        this.damageRate = damageRate;
    }
}

public struct TaskTextData
{
    public string taskName;
    public string des;
    public TaskTextData(string task, string descripe)
    {
        this.taskName = task;
        this.des = descripe;
    }
}
#region FULLY TESTED

/// <summary>
/// Lazily parsed per-level settings and localized mission tips, keyed by task ID.
/// </summary>
public class LevelData
{
    
    
	private static Dictionary<int, LevelStaticData> _gamingData;
    public static Dictionary<int, LevelStaticData> gamingData
    {
        get
        {
            if (_gamingData == null)
            {
                InitialGamingData();
            }
            return _gamingData;
        }
    }

    private static Dictionary<int, LevelTipsData> _tipsData;
    public static Dictionary<int, LevelTipsData> tipsData
    {
        get
        {
            if (_tipsData == null)
            {
                InitialTipsData();
            }
            return _tipsData;
        }
    }

    private static void InitialGamingData()
    {
        _gamingData = new Dictionary<int, LevelStaticData>();
        TextAsset data = DataAssetManager.Load("Data/DataSettings/GamingData", typeof(TextAsset)) as TextAsset;
        if (data != null)
        {
            string fromServer = data.ToString();
            string[] Res = fromServer.Split('\n');
            for (int i = 1; i < Res.Length; i++)
            {
                if (Res[i].Contains("end"))
                    break;
                string[] info = Res[i].Split('\t');
                
                int id = int.Parse(info[0]);
                // Column 1 holds "type:power" and column 2 holds "type:research:upgrade". For
                // example "3:40" and "1:2:5" give gunPower {3, 40} and devicePower {1, 2, 5}.
                // Missing parts throw IndexOutOfRangeException.
                string[] gunValues = info[1].Split(':');
                string[] deviceValues = info[2].Split(':');
                // Columns 3 to 6 supply cost, map index, max coins and max boxes, in that order.
                LevelStaticData values = new LevelStaticData(int.Parse(gunValues[0]), int.Parse(gunValues[1]),
                    int.Parse(deviceValues[0]), int.Parse(deviceValues[1]),int.Parse(deviceValues[2]),
                     int.Parse(info[3]), int.Parse(info[4]), int.Parse(info[5]), int.Parse(info[6]));
                _gamingData.Add(id, values);
            }
        }
    }


    private static void InitialTipsData()
    {
        _tipsData = new Dictionary<int, LevelTipsData>();
        // Loaded per language, like the task text, and ends at a row containing "&end".
        TextAsset data = DataAssetManager.Load("Data/DataSettings/"+StaticData.language+"/MissionTips", typeof(TextAsset)) as TextAsset;

        if (data != null)
        {
            string fromServer = data.ToString();
            string[] Res = fromServer.Split('\n');
            for (int i = 1; i < Res.Length; i++)
            {
                if (Res[i].Contains("&end"))
                    break;
                string[] info = Res[i].Split('\t');

                int id = int.Parse(info[0]);
                // Columns are id, person type, person tip, zombie type, zombie tip and zombie
                // small tip.
                LevelTipsData values = new LevelTipsData(int.Parse(info[0]),int.Parse(info[1]), info[2],
                    int.Parse(info[3]), info[4], info[5]);
                _tipsData.Add(id, values);
            }
        }


    }

	/// <summary>
	/// An unknown task ID falls back to the entry for 101101, and that lookup throws
	/// KeyNotFoundException if the entry is absent. The returned array is the cached one, so
	/// writing to it changes the table.
	/// </summary>
	public static int[] GetNeedGunPower(int taskId)
    {

        if (!gamingData.ContainsKey(taskId))
            return gamingData[101101].gunPower;
        return gamingData[taskId].gunPower;
    }


    public static int[] GetNeedDevicePower(int taskId)
    {
        if (!gamingData.ContainsKey(taskId))
            return gamingData[101101].devicePower;

        return gamingData[taskId].devicePower;
    }

    /// <summary>
    /// Has no fallback, so a current task ID missing from the table throws KeyNotFoundException.
    /// </summary>
    public static LevelStaticData currentLevelData
    {
        get
        {
            return gamingData[GameGlobal.currentTaskID];
        }
    }
}
/// <summary>
/// Although this is a struct, copies share the gunPower and devicePower arrays, because arrays are
/// reference types.
/// </summary>
public struct LevelStaticData
{
    // < 默认配置
    public int[] gunPower;
    public int[] devicePower;
    public int wpCost;
    public int mapIndex;

    public int maxCoins;
    public int maxBoxs;
    /// <summary>
    /// Packs the gun values as {type, power} and the device values as {type, research level,
    /// upgrade level}.
    /// </summary>
    public LevelStaticData(int gunType, int gunPower,
      int deviceType, int deviceResearchLevel, int deviceUpgradeLevel, int cost, int mapIndex,
        int maxCoins,int maxBoxs)
    {
        this.gunPower = new int[] { gunType, gunPower };
        this.devicePower = new int[] { deviceType, deviceResearchLevel, deviceUpgradeLevel };

        this.mapIndex = mapIndex;
        this.wpCost = cost;
        this.maxCoins = maxCoins;
        this.maxBoxs = maxBoxs;
    }
} 
#endregion

#region tips data
/// <summary>
/// One mission-tips row, keyed by mission ID in LevelData.tipsData.
/// </summary>
public struct LevelTipsData
{
    public int id;
    public int personType;
    public string personTips;
    public int zombieType;
    public string zombieTips;
    public string zombieSmallTips;
    public LevelTipsData(int id,int person, string personTips, int zombieType, string zombieBigText, string zombieSmallText)
    {
        this.id = id;

        this.personType = person;
        this.personTips = personTips;
        this.zombieType = zombieType;
        this.zombieTips = zombieBigText;
        this.zombieSmallTips = zombieSmallText;
    }
} 
#endregion
