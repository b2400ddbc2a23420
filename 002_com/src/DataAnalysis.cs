/*
 * Builds analytics events for game actions and posts them. Most public methods return at once when
 * IsChinaUser is true. Each event starts with a segmentation from CreateUserSegment, so userID is
 * always present. The method then adds values taken from its parameters or from shared game state
 * (UserInformation, GameGlobal, MissionData, TutorialsControler). It posts a CountlyEvent with
 * Count 1 to Countly.Instance, to CountlyForZEO.Instance, or to both. In-battle and halloween
 * methods also skip when GameGlobal.isTest is set, and purchases can additionally reach Apsalar
 * through ApsalarBuy and AdxController.
 */
using com.lantevan.battle;
using com.lantevan.countly;
using com.lantevan.glR.dc.utils;
using com.lantevan.xnetwork.tracker;
using System;
using System.Collections.Generic;
using UnityEngine;

public class DataAnalysis
{
    /// <summary>
    /// Purchase tier labels that BuyGems reads by gemsIndex. They sit at the same positions as
    /// iapSum, so one index picks the matching label and number. Valid indexes are 0 to 7; any
    /// other index makes BuyGems throw IndexOutOfRangeException.
    /// </summary>
    public static string[] iap = new string[]
    {
        "1.99",
        "4.99",
        "9.99",
        "19.99",
        "29.99",
        "49.99",
        "99.99",
        "2.99"
    };

    /// <summary>
    /// Numeric twin of iap, used as the event Sum. For gemsIndex 2, BuyGems sends "9.99" as the
    /// gems segment and 9.99f widened to double as Sum. A new tier must be added to both arrays at
    /// the same position.
    /// </summary>
    public static float[] iapSum = new float[]
    {
        1.99f,
        4.99f,
        9.99f,
        19.99f,
        29.99f,
        49.99f,
        99.99f,
        2.99f
    };

    /// <summary>
    /// Returns a new dictionary on every call holding only userID, so each caller can Add its own
    /// keys without touching other events. Because userID is already present, a caller that Adds
    /// "userID" again gets ArgumentException.
    /// </summary>
    private static Dictionary<string, string> CreateUserSegment()
    {
        return new Dictionary<string, string>
        {
            {
                "userID",
                UserInformation.userID.ToString()
            }
        };
    }

    /// <summary>
    /// Forwards an existing Countly event to Apsalar. The segmentation is copied into an
    /// object-valued dictionary, userID is dropped, and the event key becomes the Apsalar event
    /// name. Events keyed "buy_gems" are not sent from here; BuyDiamond, which posts that key,
    /// reaches Apsalar through ApsalarBuy instead. evt.Segmentation must be non-null, since its
    /// Keys are enumerated.
    /// </summary>
    public static void SendApsalarEvent(CountlyEvent evt)
    {
        if (DataAnalysis.IsChinaUser)
        {
            return;
        }
        Dictionary<string, object> dictionary = new Dictionary<string, object>();
        foreach (string current in evt.Segmentation.Keys)
        {
            dictionary.Add(current, evt.Segmentation[current]);
        }
        // Remove does nothing when the key is absent, so a segmentation built without
        // CreateUserSegment is forwarded whole.
        dictionary.Remove("userID");
        if (evt.Key == "buy_gems")
        {
            return;
        }
        Apsalar.SendEvent(dictionary, evt.Key);
    }

    /// <summary>
    /// Sends an Apsalar event named "Buy" followed by index, so index "3" produces "Buy3". The user
    /// ID goes under "UserId" as the raw value, whereas CreateUserSegment stores it as a string
    /// under "userID".
    /// </summary>
    public static void ApsalarBuy(string index)
    {
        if (DataAnalysis.IsChinaUser)
        {
            return;
        }
        Dictionary<string, object> dictionary = new Dictionary<string, object>();
        dictionary.Add("UserId", UserInformation.userID);
        Apsalar.SendEvent(dictionary, "Buy" + index);
    }

    /// <summary>
    /// Posts only to CountlyForZEO. HelpType is the enum member name produced by ToString, not its
    /// numeric value.
    /// </summary>
    public static void ClickHelp(URLType helpType)
    {
        if (DataAnalysis.IsChinaUser)
        {
            return;
        }
        CountlyEvent countlyEvent = new CountlyEvent();
        countlyEvent.Key = "ClickHelp";
        Dictionary<string, string> dictionary = DataAnalysis.CreateUserSegment();
        dictionary.Add("HelpType", helpType.ToString());
        countlyEvent.Segmentation = dictionary;
        countlyEvent.Count = 1;
        CountlyForZEO.Instance.PostEvent(countlyEvent, true);
    }

    /// <summary>
    /// index is sent as its decimal string under PayStartType, e.g. 2 becomes "2". The same event
    /// object is posted to Countly.Instance and then to CountlyForZEO.Instance.
    /// </summary>
    public static void ClickPay(int index)
    {
        if (DataAnalysis.IsChinaUser)
        {
            return;
        }
        CountlyEvent countlyEvent = new CountlyEvent();
        countlyEvent.Key = "PayStart";
        Dictionary<string, string> dictionary = DataAnalysis.CreateUserSegment();
        dictionary.Add("PayStartType", index.ToString());
        countlyEvent.Segmentation = dictionary;
        countlyEvent.Count = 1;
        Countly.Instance.PostEvent(countlyEvent);
        CountlyForZEO.Instance.PostEvent(countlyEvent, true);
    }

    /// <summary>
    /// reason is stored unchanged. A null reason is still accepted as a dictionary value.
    /// </summary>
    public static void PayFailed(string reason)
    {
        if (DataAnalysis.IsChinaUser)
        {
            return;
        }
        CountlyEvent countlyEvent = new CountlyEvent();
        countlyEvent.Key = "PayFailed";
        Dictionary<string, string> dictionary = DataAnalysis.CreateUserSegment();
        dictionary.Add("Reason", reason);
        countlyEvent.Segmentation = dictionary;
        countlyEvent.Count = 1;
        Countly.Instance.PostEvent(countlyEvent);
        CountlyForZEO.Instance.PostEvent(countlyEvent, true);
    }

    /// <summary>
    /// Posts to both sinks but passes false as the second CountlyForZEO argument, where ClickPay
    /// and PayFailed pass true.
    /// </summary>
    public static void TaskOperation(string op)
    {
        if (DataAnalysis.IsChinaUser)
        {
            return;
        }
        CountlyEvent countlyEvent = new CountlyEvent();
        countlyEvent.Key = "TaskOperation";
        Dictionary<string, string> dictionary = DataAnalysis.CreateUserSegment();
        dictionary.Add("Operation", op);
        countlyEvent.Segmentation = dictionary;
        countlyEvent.Count = 1;
        Countly.Instance.PostEvent(countlyEvent);
        CountlyForZEO.Instance.PostEvent(countlyEvent, false);
    }

    /// <summary>
    /// Also writes through Log.Warn before posting. The segmentation carries only userID, and the
    /// event goes only to CountlyForZEO.
    /// </summary>
    public static void TitleClick()
    {
        if (DataAnalysis.IsChinaUser)
        {
            return;
        }
        Log.Warn("TItleClick");
        CountlyEvent countlyEvent = new CountlyEvent();
        countlyEvent.Key = "TitleClick";
        Dictionary<string, string> segmentation = DataAnalysis.CreateUserSegment();
        countlyEvent.Segmentation = segmentation;
        countlyEvent.Count = 1;
        CountlyForZEO.Instance.PostEvent(countlyEvent, false);
    }

    /// <summary>
    /// Records a store purchase by tier. gemsIndex selects the label from iap and the Sum from
    /// iapSum, and the same label is passed to AdxController.INSTANCE.recordEvent. The event is
    /// posted to Countly.Instance only. The array is first read before any post, so an out-of-range
    /// index throws before anything is sent.
    /// </summary>
    public static void BuyGems(int gemsIndex)
    {
        if (DataAnalysis.IsChinaUser)
        {
            return;
        }
        CountlyEvent countlyEvent = new CountlyEvent();
        countlyEvent.Key = "IAP";
        Dictionary<string, string> dictionary = DataAnalysis.CreateUserSegment();
        dictionary.Add("gems", DataAnalysis.iap[gemsIndex]);
        countlyEvent.Segmentation = dictionary;
        countlyEvent.Count = 1;
        // Sum takes a double?, so the float from iapSum is widened; e.g. index 6 gives 99.99f as a
        // double.
        countlyEvent.Sum = new double?((double)DataAnalysis.iapSum[gemsIndex]);
        Countly.Instance.PostEvent(countlyEvent);
        AdxController.INSTANCE.recordEvent(DataAnalysis.iap[gemsIndex]);
    }

    /// <summary>
    /// clickPlace is stored unchanged and the event goes to both sinks with true; CompleteOfferwall
    /// below follows the same pattern under the "complete" key.
    /// </summary>
    public static void ClickOfferwall(string clickPlace)
    {
        if (DataAnalysis.IsChinaUser)
        {
            return;
        }
        CountlyEvent countlyEvent = new CountlyEvent();
        countlyEvent.Key = "ClickOfferwall";
        Dictionary<string, string> dictionary = DataAnalysis.CreateUserSegment();
        dictionary.Add("clickPlace", clickPlace);
        countlyEvent.Segmentation = dictionary;
        countlyEvent.Count = 1;
        Countly.Instance.PostEvent(countlyEvent);
        CountlyForZEO.Instance.PostEvent(countlyEvent, true);
    }

    public static void CompleteOfferwall(string result)
    {
        if (DataAnalysis.IsChinaUser)
        {
            return;
        }
        CountlyEvent countlyEvent = new CountlyEvent();
        countlyEvent.Key = "CompleteOfferwall";
        Dictionary<string, string> dictionary = DataAnalysis.CreateUserSegment();
        dictionary.Add("complete", result);
        countlyEvent.Segmentation = dictionary;
        countlyEvent.Count = 1;
        Countly.Instance.PostEvent(countlyEvent);
        CountlyForZEO.Instance.PostEvent(countlyEvent, true);
    }

    /// <summary>
    /// Snapshots the player's resources at a gem purchase: level, diamond count (sent as gems),
    /// unlocked mission, coins, and upgradeStones (sent as crystals). It posts only to
    /// CountlyForZEO and then calls ApsalarBuy with the same gemsID. One call therefore yields one
    /// buy_gems event and one Apsalar event named "Buy" + gemsID.
    /// </summary>
    public static void BuyDiamond(string gemsID)
    {
        if (DataAnalysis.IsChinaUser)
        {
            return;
        }
        CountlyEvent countlyEvent = new CountlyEvent();
        countlyEvent.Key = "buy_gems";
        Dictionary<string, string> dictionary = DataAnalysis.CreateUserSegment();
        // gemsID must be non-null; calling ToString on null throws NullReferenceException before
        // either post.
        dictionary.Add("gemsID", gemsID.ToString());
        dictionary.Add("userLevel", UserInformation.level.ToString());
        dictionary.Add("gems", UserInformation.diamond.ToString());
        // passedMission holds MissionData.GetUnlockedLevelID(), the same value BeginKeyBattle and
        // FinishBattle send as UnlockMission.
        dictionary.Add("passedMission", MissionData.GetUnlockedLevelID().ToString());
        dictionary.Add("coins", UserInformation.coins.ToString());
        dictionary.Add("crystals", UserInformation.upgradeStones.ToString());
        countlyEvent.Segmentation = dictionary;
        countlyEvent.Count = 1;
        CountlyForZEO.Instance.PostEvent(countlyEvent, true);
        DataAnalysis.ApsalarBuy(gemsID);
    }

    /// <summary>
    /// result goes under SP, and TJ is always added with string.Empty, so both keys appear on every
    /// event of this kind.
    /// </summary>
    public static void OffwallSPComplete(string result)
    {
        if (DataAnalysis.IsChinaUser)
        {
            return;
        }
        CountlyEvent countlyEvent = new CountlyEvent();
        countlyEvent.Key = "SP Complete";
        Dictionary<string, string> dictionary = DataAnalysis.CreateUserSegment();
        dictionary.Add("SP", result);
        dictionary.Add("TJ", string.Empty);
        countlyEvent.Segmentation = dictionary;
        countlyEvent.Count = 1;
        CountlyForZEO.Instance.PostEvent(countlyEvent, true);
    }

    /// <summary>
    /// Entry point for battle-start analytics. It applies the language and GameGlobal.isTest checks
    /// once, then picks an event by GameGlobal.missionType. ActivityMission goes to
    /// BeginHalloweenFight with currentTaskID as missionIndex. KeyMission, ChanllengeMission and
    /// RandomMission go to their Begin helpers, and any other mission type posts nothing. The
    /// helpers have no checks of their own, so calling them directly sends events even in test runs
    /// and on Chinese-language devices.
    /// </summary>
    public static void BeginBattle()
    {
        if (DataAnalysis.IsChinaUser)
        {
            return;
        }
        if (GameGlobal.isTest)
        {
            return;
        }
        if (GameGlobal.missionType == MissionType.ActivityMission)
        {
            DataAnalysis.BeginHalloweenFight(GameGlobal.currentTaskID);
        }
        else if (GameGlobal.missionType == MissionType.KeyMission)
        {
            DataAnalysis.BeginKeyBattle();
        }
        else if (GameGlobal.missionType == MissionType.ChanllengeMission)
        {
            DataAnalysis.BeginChallengeBattle();
        }
        else if (GameGlobal.missionType == MissionType.RandomMission)
        {
            DataAnalysis.BeginRandomBattle();
        }
    }

    /// <summary>
    /// Posts "mission" with the current task and the highest unlocked level, to CountlyForZEO first
    /// and then to Countly.Instance. The challenge and random helpers below use the same order but
    /// omit UnlockMission.
    /// </summary>
    public static void BeginKeyBattle()
    {
        CountlyEvent countlyEvent = new CountlyEvent();
        countlyEvent.Key = "mission";
        Dictionary<string, string> dictionary = DataAnalysis.CreateUserSegment();
        dictionary.Add("currMission", GameGlobal.currentTaskID.ToString());
        dictionary.Add("UnlockMission", MissionData.GetUnlockedLevelID().ToString());
        countlyEvent.Segmentation = dictionary;
        countlyEvent.Count = 1;
        CountlyForZEO.Instance.PostEvent(countlyEvent, true);
        Countly.Instance.PostEvent(countlyEvent);
    }

    /// <summary>
    /// Same shape as BeginKeyBattle under challenge_mission, carrying only currMission.
    /// </summary>
    public static void BeginChallengeBattle()
    {
        CountlyEvent countlyEvent = new CountlyEvent();
        countlyEvent.Key = "challenge_mission";
        Dictionary<string, string> dictionary = DataAnalysis.CreateUserSegment();
        dictionary.Add("currMission", GameGlobal.currentTaskID.ToString());
        countlyEvent.Segmentation = dictionary;
        countlyEvent.Count = 1;
        CountlyForZEO.Instance.PostEvent(countlyEvent, true);
        Countly.Instance.PostEvent(countlyEvent);
    }

    /// <summary>
    /// Same shape under random_mission; reached only through BeginBattle with RandomMission.
    /// </summary>
    public static void BeginRandomBattle()
    {
        CountlyEvent countlyEvent = new CountlyEvent();
        countlyEvent.Key = "random_mission";
        Dictionary<string, string> dictionary = DataAnalysis.CreateUserSegment();
        dictionary.Add("currMission", GameGlobal.currentTaskID.ToString());
        countlyEvent.Segmentation = dictionary;
        countlyEvent.Count = 1;
        CountlyForZEO.Instance.PostEvent(countlyEvent, true);
        Countly.Instance.PostEvent(countlyEvent);
    }

    /// <summary>
    /// Has no isTest check, unlike BeginBattle, so test battles still post a finish event. Win
    /// comes from bool.ToString, so it is "True" or "False". currMission and UnlockMission are read
    /// the same way as at battle start.
    /// </summary>
    public static void FinishBattle(bool isWin)
    {
        if (DataAnalysis.IsChinaUser)
        {
            return;
        }
        CountlyEvent countlyEvent = new CountlyEvent();
        countlyEvent.Key = "finish mission";
        Dictionary<string, string> dictionary = DataAnalysis.CreateUserSegment();
        dictionary.Add("currMission", GameGlobal.currentTaskID.ToString());
        dictionary.Add("UnlockMission", MissionData.GetUnlockedLevelID().ToString());
        dictionary.Add("Win", isWin.ToString());
        countlyEvent.Segmentation = dictionary;
        countlyEvent.Count = 1;
        CountlyForZEO.Instance.PostEvent(countlyEvent, true);
    }

    /// <summary>
    /// cost is stored unchanged under gemsCost, and the event goes to both sinks.
    /// </summary>
    public static void BuyResources(string cost)
    {
        if (DataAnalysis.IsChinaUser)
        {
            return;
        }
        CountlyEvent countlyEvent = new CountlyEvent();
        countlyEvent.Key = "buy_resources";
        Dictionary<string, string> dictionary = DataAnalysis.CreateUserSegment();
        dictionary.Add("gemsCost", cost);
        countlyEvent.Segmentation = dictionary;
        countlyEvent.Count = 1;
        Countly.Instance.PostEvent(countlyEvent);
        CountlyForZEO.Instance.PostEvent(countlyEvent, true);
    }

    /// <summary>
    /// ticketsId is stored unchanged under ticketsID; both sinks receive the event.
    /// </summary>
    public static void BuyTickets(string ticketsId)
    {
        if (DataAnalysis.IsChinaUser)
        {
            return;
        }
        CountlyEvent countlyEvent = new CountlyEvent();
        countlyEvent.Key = "buy_tickets";
        Dictionary<string, string> dictionary = DataAnalysis.CreateUserSegment();
        dictionary.Add("ticketsID", ticketsId);
        countlyEvent.Segmentation = dictionary;
        countlyEvent.Count = 1;
        Countly.Instance.PostEvent(countlyEvent);
        CountlyForZEO.Instance.PostEvent(countlyEvent, true);
    }

    /// <summary>
    /// Carries only userID; dailyTaskRefresh below is identical apart from its key.
    /// </summary>
    public static void GoodsRefresh()
    {
        if (DataAnalysis.IsChinaUser)
        {
            return;
        }
        CountlyEvent countlyEvent = new CountlyEvent();
        countlyEvent.Key = "goods_refresh";
        Dictionary<string, string> segmentation = DataAnalysis.CreateUserSegment();
        countlyEvent.Segmentation = segmentation;
        countlyEvent.Count = 1;
        Countly.Instance.PostEvent(countlyEvent);
        CountlyForZEO.Instance.PostEvent(countlyEvent, true);
    }

    public static void dailyTaskRefresh()
    {
        if (DataAnalysis.IsChinaUser)
        {
            return;
        }
        CountlyEvent countlyEvent = new CountlyEvent();
        countlyEvent.Key = "dailyTask_refresh";
        Dictionary<string, string> segmentation = DataAnalysis.CreateUserSegment();
        countlyEvent.Segmentation = segmentation;
        countlyEvent.Count = 1;
        Countly.Instance.PostEvent(countlyEvent);
        CountlyForZEO.Instance.PostEvent(countlyEvent, true);
    }

    /// <summary>
    /// costType is the first parameter but goodsType is added first. Both are plain strings, so
    /// swapped arguments are not detected.
    /// </summary>
    public static void BuyGoods(string costType, string goodsType)
    {
        if (DataAnalysis.IsChinaUser)
        {
            return;
        }
        CountlyEvent countlyEvent = new CountlyEvent();
        countlyEvent.Key = "buy_goods";
        Dictionary<string, string> dictionary = DataAnalysis.CreateUserSegment();
        dictionary.Add("goodsType", goodsType);
        dictionary.Add("costType", costType);
        countlyEvent.Segmentation = dictionary;
        countlyEvent.Count = 1;
        Countly.Instance.PostEvent(countlyEvent);
        CountlyForZEO.Instance.PostEvent(countlyEvent, true);
    }

    /// <summary>
    /// BuyWp, BuyRevive and ShareRevive send the same three values, read at call time: player
    /// level, current task and diamond count as gems. They differ in key, and ShareRevive posts
    /// only to CountlyForZEO.
    /// </summary>
    public static void BuyWp()
    {
        if (DataAnalysis.IsChinaUser)
        {
            return;
        }
        CountlyEvent countlyEvent = new CountlyEvent();
        countlyEvent.Key = "buy_warPoint";
        Dictionary<string, string> dictionary = DataAnalysis.CreateUserSegment();
        dictionary.Add("userLevel", UserInformation.level.ToString());
        dictionary.Add("currMission", GameGlobal.currentTaskID.ToString());
        dictionary.Add("gems", UserInformation.diamond.ToString());
        countlyEvent.Segmentation = dictionary;
        countlyEvent.Count = 1;
        Countly.Instance.PostEvent(countlyEvent);
        CountlyForZEO.Instance.PostEvent(countlyEvent, true);
    }

    public static void BuyRevive()
    {
        if (DataAnalysis.IsChinaUser)
        {
            return;
        }
        CountlyEvent countlyEvent = new CountlyEvent();
        countlyEvent.Key = "buy_revival";
        Dictionary<string, string> dictionary = DataAnalysis.CreateUserSegment();
        dictionary.Add("userLevel", UserInformation.level.ToString());
        dictionary.Add("currMission", GameGlobal.currentTaskID.ToString());
        dictionary.Add("gems", UserInformation.diamond.ToString());
        countlyEvent.Segmentation = dictionary;
        countlyEvent.Count = 1;
        Countly.Instance.PostEvent(countlyEvent);
        CountlyForZEO.Instance.PostEvent(countlyEvent, true);
    }

    /// <summary>
    /// Unlike BuyRevive, posts only to CountlyForZEO.
    /// </summary>
    public static void ShareRevive()
    {
        if (DataAnalysis.IsChinaUser)
        {
            return;
        }
        CountlyEvent countlyEvent = new CountlyEvent();
        countlyEvent.Key = "share_revival";
        Dictionary<string, string> dictionary = DataAnalysis.CreateUserSegment();
        dictionary.Add("userLevel", UserInformation.level.ToString());
        dictionary.Add("currMission", GameGlobal.currentTaskID.ToString());
        dictionary.Add("gems", UserInformation.diamond.ToString());
        countlyEvent.Segmentation = dictionary;
        countlyEvent.Count = 1;
        CountlyForZEO.Instance.PostEvent(countlyEvent, true);
    }

    /// <summary>
    /// Sets PlayerPrefControler.haveLiked to 1 and saves prefs before building the event, so the
    /// flag is already persisted if posting later throws. The language check comes first, so on
    /// Chinese-language devices the flag is neither set nor saved.
    /// </summary>
    public static void LikeClick(string type)
    {
        if (DataAnalysis.IsChinaUser)
        {
            return;
        }
        PlayerPrefControler.haveLiked = 1;
        PlayerPrefControler.SavePrefs();
        CountlyEvent countlyEvent = new CountlyEvent();
        countlyEvent.Key = "like_click";
        Dictionary<string, string> dictionary = DataAnalysis.CreateUserSegment();
        dictionary.Add("currMission", GameGlobal.currentTaskID.ToString());
        dictionary.Add("type", type);
        countlyEvent.Segmentation = dictionary;
        countlyEvent.Count = 1;
        CountlyForZEO.Instance.PostEvent(countlyEvent, false);
    }

    /// <summary>
    /// Records whatever big and small steps TutorialsControler reports at call time; a call made
    /// after the step advances sends the new step.
    /// </summary>
    public static void TutorialClick()
    {
        if (DataAnalysis.IsChinaUser)
        {
            return;
        }
        CountlyEvent countlyEvent = new CountlyEvent();
        countlyEvent.Key = "Tutorial_Click";
        Dictionary<string, string> dictionary = DataAnalysis.CreateUserSegment();
        dictionary.Add("BigStep", TutorialsControler.GetCurrentStep().ToString());
        dictionary.Add("SmallStep", TutorialsControler.GetSmallStep().ToString());
        countlyEvent.Segmentation = dictionary;
        countlyEvent.Count = 1;
        CountlyForZEO.Instance.PostEvent(countlyEvent, false);
    }

    /// <summary>
    /// Each int is sent as its decimal string, together with player level and unlocked mission. The
    /// event is posted only to CountlyForZEO.
    /// </summary>
    public static void UpgradeGun(int gunID, int gunLevel, int gunQuality)
    {
        if (DataAnalysis.IsChinaUser)
        {
            return;
        }
        CountlyEvent countlyEvent = new CountlyEvent();
        countlyEvent.Key = "upgrade_weapons";
        Dictionary<string, string> dictionary = DataAnalysis.CreateUserSegment();
        dictionary.Add("userLevel", UserInformation.level.ToString());
        dictionary.Add("passedMission", MissionData.GetUnlockedLevelID().ToString());
        dictionary.Add("gunID", gunID.ToString());
        dictionary.Add("gunQuality", gunQuality.ToString());
        dictionary.Add("gunLevel", gunLevel.ToString());
        countlyEvent.Segmentation = dictionary;
        countlyEvent.Count = 1;
        CountlyForZEO.Instance.PostEvent(countlyEvent, true);
    }

    /// <summary>
    /// Same pattern as UpgradeGun for devices: deviceId, deviceLevel and deviceResearchLevel, plus
    /// player level and unlocked mission.
    /// </summary>
    public static void UpgradeDevice(int deviceId, int deviceLevel, int deviceResearchLevel)
    {
        if (DataAnalysis.IsChinaUser)
        {
            return;
        }
        CountlyEvent countlyEvent = new CountlyEvent();
        countlyEvent.Key = "upgrade_devices";
        Dictionary<string, string> dictionary = DataAnalysis.CreateUserSegment();
        dictionary.Add("userLevel", UserInformation.level.ToString());
        dictionary.Add("passedMission", MissionData.GetUnlockedLevelID().ToString());
        dictionary.Add("deviceID", deviceId.ToString());
        dictionary.Add("deviceResearchLevel", deviceResearchLevel.ToString());
        dictionary.Add("deviceLevel", deviceLevel.ToString());
        countlyEvent.Segmentation = dictionary;
        countlyEvent.Count = 1;
        CountlyForZEO.Instance.PostEvent(countlyEvent, true);
    }

    public static void ResearchDevice(int deviceID, int researchLevel)
    {
        if (DataAnalysis.IsChinaUser)
        {
            return;
        }
        CountlyEvent countlyEvent = new CountlyEvent();
        countlyEvent.Key = "research_devices";
        Dictionary<string, string> dictionary = DataAnalysis.CreateUserSegment();
        dictionary.Add("deviceID", deviceID.ToString());
        dictionary.Add("userLevel", UserInformation.level.ToString());
        countlyEvent.Segmentation = dictionary;
        countlyEvent.Count = 1;
        CountlyForZEO.Instance.PostEvent(countlyEvent, true);
    }

    /// <summary>
    /// isFree arrives as "True" or "False". The event goes to both sinks.
    /// </summary>
    public static void GachaEvent(bool isFree)
    {
        if (DataAnalysis.IsChinaUser)
        {
            return;
        }
        CountlyEvent countlyEvent = new CountlyEvent();
        countlyEvent.Key = "gacha_count";
        Dictionary<string, string> dictionary = DataAnalysis.CreateUserSegment();
        dictionary.Add("isFree", isFree.ToString());
        dictionary.Add("userLevel", UserInformation.level.ToString());
        countlyEvent.Segmentation = dictionary;
        countlyEvent.Count = 1;
        Countly.Instance.PostEvent(countlyEvent);
        CountlyForZEO.Instance.PostEvent(countlyEvent, true);
    }

    /// <summary>
    /// CheckWeapons and CheckDevices send the same level and current task and differ only by key.
    /// </summary>
    public static void CheckWeapons()
    {
        if (DataAnalysis.IsChinaUser)
        {
            return;
        }
        CountlyEvent countlyEvent = new CountlyEvent();
        countlyEvent.Key = "check_weapons";
        Dictionary<string, string> dictionary = DataAnalysis.CreateUserSegment();
        dictionary.Add("userLevel", UserInformation.level.ToString());
        dictionary.Add("currMission", GameGlobal.currentTaskID.ToString());
        countlyEvent.Segmentation = dictionary;
        countlyEvent.Count = 1;
        CountlyForZEO.Instance.PostEvent(countlyEvent, true);
    }

    public static void CheckDevices()
    {
        if (DataAnalysis.IsChinaUser)
        {
            return;
        }
        CountlyEvent countlyEvent = new CountlyEvent();
        countlyEvent.Key = "check_devices";
        Dictionary<string, string> dictionary = DataAnalysis.CreateUserSegment();
        dictionary.Add("userLevel", UserInformation.level.ToString());
        dictionary.Add("currMission", GameGlobal.currentTaskID.ToString());
        countlyEvent.Segmentation = dictionary;
        countlyEvent.Count = 1;
        CountlyForZEO.Instance.PostEvent(countlyEvent, true);
    }

    /// <summary>
    /// type and level go under gunTecType and gunTecLevel, alongside player level and unlocked
    /// mission.
    /// </summary>
    public static void UpgradeGunTec(int gunCategory, int type, int level)
    {
        if (DataAnalysis.IsChinaUser)
        {
            return;
        }
        CountlyEvent countlyEvent = new CountlyEvent();
        countlyEvent.Key = "upgrade_guntec";
        Dictionary<string, string> dictionary = DataAnalysis.CreateUserSegment();
        dictionary.Add("userLevel", UserInformation.level.ToString());
        dictionary.Add("passedMission", MissionData.GetUnlockedLevelID().ToString());
        dictionary.Add("gunTecType", type.ToString());
        dictionary.Add("gunTecLevel", level.ToString());
        countlyEvent.Segmentation = dictionary;
        countlyEvent.Count = 1;
        CountlyForZEO.Instance.PostEvent(countlyEvent, true);
    }

    /// <summary>
    /// country is sent under downloadPlace and op under startOrFinish, both unchanged.
    /// </summary>
    public static void CheckDownLoad(string country, string op)
    {
        if (DataAnalysis.IsChinaUser)
        {
            return;
        }
        CountlyEvent countlyEvent = new CountlyEvent();
        countlyEvent.Key = "check_download";
        Dictionary<string, string> dictionary = DataAnalysis.CreateUserSegment();
        dictionary.Add("downloadPlace", country);
        dictionary.Add("startOrFinish", op);
        countlyEvent.Segmentation = dictionary;
        countlyEvent.Count = 1;
        CountlyForZEO.Instance.PostEvent(countlyEvent, true);
    }

    /// <summary>
    /// Like the other in-battle and halloween events from here on, it returns early when
    /// GameGlobal.isTest is set and passes false to CountlyForZEO.
    /// </summary>
    public static void UseSkill(string skill)
    {
        if (DataAnalysis.IsChinaUser)
        {
            return;
        }
        if (GameGlobal.isTest)
        {
            return;
        }
        CountlyEvent countlyEvent = new CountlyEvent();
        countlyEvent.Key = "use_skill";
        Dictionary<string, string> dictionary = DataAnalysis.CreateUserSegment();
        dictionary.Add("currMission", GameGlobal.currentTaskID.ToString());
        dictionary.Add("SkillID", skill);
        countlyEvent.Segmentation = dictionary;
        countlyEvent.Count = 1;
        CountlyForZEO.Instance.PostEvent(countlyEvent, false);
    }

    /// <summary>
    /// The value sent under deviceLevel comes from
    /// UserInformation.GetDeviceResearchLevel(deviceID), read at call time.
    /// </summary>
    public static void UseDevice(int deviceID)
    {
        if (DataAnalysis.IsChinaUser)
        {
            return;
        }
        if (GameGlobal.isTest)
        {
            return;
        }
        CountlyEvent countlyEvent = new CountlyEvent();
        countlyEvent.Key = "use_devices";
        Dictionary<string, string> dictionary = DataAnalysis.CreateUserSegment();
        dictionary.Add("deviceID", deviceID.ToString());
        dictionary.Add("deviceLevel", UserInformation.GetDeviceResearchLevel(deviceID).ToString());
        countlyEvent.Segmentation = dictionary;
        countlyEvent.Count = 1;
        CountlyForZEO.Instance.PostEvent(countlyEvent, false);
    }

    /// <summary>
    /// level is sent as soulLevel, and the event is posted to both sinks.
    /// </summary>
    public static void ExchangeSoul(int level)
    {
        if (DataAnalysis.IsChinaUser)
        {
            return;
        }
        if (GameGlobal.isTest)
        {
            return;
        }
        CountlyEvent countlyEvent = new CountlyEvent();
        countlyEvent.Key = "halloween_soulsConvertor";
        Dictionary<string, string> dictionary = DataAnalysis.CreateUserSegment();
        dictionary.Add("soulLevel", level.ToString());
        countlyEvent.Segmentation = dictionary;
        countlyEvent.Count = 1;
        Countly.Instance.PostEvent(countlyEvent);
        CountlyForZEO.Instance.PostEvent(countlyEvent, false);
    }

    /// <summary>
    /// No language or test check here; BeginBattle applies both before calling this for
    /// ActivityMission.
    /// </summary>
    public static void BeginHalloweenFight(int missionIndex)
    {
        CountlyEvent countlyEvent = new CountlyEvent();
        countlyEvent.Key = "halloween_mission_begin";
        Dictionary<string, string> dictionary = DataAnalysis.CreateUserSegment();
        dictionary.Add("missionIndex", missionIndex.ToString());
        countlyEvent.Segmentation = dictionary;
        countlyEvent.Count = 1;
        Countly.Instance.PostEvent(countlyEvent);
        CountlyForZEO.Instance.PostEvent(countlyEvent, false);
    }

    /// <summary>
    /// gems is the amount given by the caller, not UserInformation.diamond as in the other gems
    /// segments.
    /// </summary>
    public static void BuyHalloweenCount(int gems)
    {
        if (DataAnalysis.IsChinaUser)
        {
            return;
        }
        if (GameGlobal.isTest)
        {
            return;
        }
        CountlyEvent countlyEvent = new CountlyEvent();
        countlyEvent.Key = "halloween_buyPoint";
        Dictionary<string, string> dictionary = DataAnalysis.CreateUserSegment();
        dictionary.Add("gems", gems.ToString());
        countlyEvent.Segmentation = dictionary;
        countlyEvent.Count = 1;
        Countly.Instance.PostEvent(countlyEvent);
        CountlyForZEO.Instance.PostEvent(countlyEvent, false);
    }

    /// <summary>
    /// ClickHalloweenPakage, ClickPakageBuy and BuyPakageSuccess carry only userID and are told
    /// apart solely by their keys.
    /// </summary>
    public static void ClickHalloweenPakage()
    {
        if (DataAnalysis.IsChinaUser)
        {
            return;
        }
        if (GameGlobal.isTest)
        {
            return;
        }
        CountlyEvent countlyEvent = new CountlyEvent();
        countlyEvent.Key = "halloween_ClickPakage";
        Dictionary<string, string> segmentation = DataAnalysis.CreateUserSegment();
        countlyEvent.Segmentation = segmentation;
        countlyEvent.Count = 1;
        Countly.Instance.PostEvent(countlyEvent);
        CountlyForZEO.Instance.PostEvent(countlyEvent, false);
    }

    public static void ClickPakageBuy()
    {
        if (DataAnalysis.IsChinaUser)
        {
            return;
        }
        if (GameGlobal.isTest)
        {
            return;
        }
        CountlyEvent countlyEvent = new CountlyEvent();
        countlyEvent.Key = "halloween_ClickBuyPakage";
        Dictionary<string, string> segmentation = DataAnalysis.CreateUserSegment();
        countlyEvent.Segmentation = segmentation;
        countlyEvent.Count = 1;
        Countly.Instance.PostEvent(countlyEvent);
        CountlyForZEO.Instance.PostEvent(countlyEvent, false);
    }

    public static void BuyPakageSuccess()
    {
        if (DataAnalysis.IsChinaUser)
        {
            return;
        }
        if (GameGlobal.isTest)
        {
            return;
        }
        CountlyEvent countlyEvent = new CountlyEvent();
        countlyEvent.Key = "halloween_iap_pakage";
        Dictionary<string, string> segmentation = DataAnalysis.CreateUserSegment();
        countlyEvent.Segmentation = segmentation;
        countlyEvent.Count = 1;
        Countly.Instance.PostEvent(countlyEvent);
        CountlyForZEO.Instance.PostEvent(countlyEvent, false);
    }

    /// <summary>
    /// Evaluated on every access, not cached. It compares the name of Application.systemLanguage
    /// with "Chinese" exactly and case-sensitively, so only the enum member named Chinese returns
    /// true; a member whose name merely begins with Chinese does not.
    /// </summary>
    public static bool IsChinaUser
    {
        get
        {
            return Application.systemLanguage.ToString().Equals("Chinese");
        }
    }
}
