/*
 * Keeps gift, activity and daily-task lists, page paths, kill and cost counters, and activity
 * multipliers in static fields shared by the whole game. SetActivityData puts every multiplier
 * back to 1 and freeGachaCount back to 0, then applies each entry of activityList by its type.
 * When two entries share a type, the later one wins. RefreshTaskByID and RefreshTaskByAddOne
 * change local task progress, and CheckAllTaskFinished compares it with the targets.
 * SubmitDailyTask turns the kill and cost counters into one server submission for each Kill or
 * CostValue task. ResetTaskData and ResetKillData clear those counters between uses.
 */
using System.Collections.Generic;
using com.lantevan.logon;
using com.lantevan.shop;
using com.lantevan.winGift;

public class NoticeAndActivityData
{
    public static List<GiftItem> giftList = new List<GiftItem>();
    public static List<Activity> activityList = new List<Activity>();
    public static List<DailyTask> dailyTaskList = new List<DailyTask>();
    public static Commodity[] rewards = new Commodity[5];

    public static string noticesUrl = "/Notice.htm";
    public static string helpUrl = "/Cover.htm";
    public static string baseUrl = "http://service.example/ZEO";
    public static string weaponUrl = "/Weapons.htm";
    public static string deviceUrl = "/Devices.htm";
    public static string shopUrl = "/Shop.htm";
    public static string missionUrl = "/Levels.htm";
    public static string gachaUrl = "/Casino.htm";
    public static string titleUrl = "/Titles.htm";

    public static int killZombieTotalAmount;
    public static int killZombieFlyAmount;
    /// <summary>
    /// Has one slot for each gun type 1 to 4, read as GunType-1 in SubmitDailyTask.
    /// </summary>
    public static int[] killZombieAmountByGun = new int[4];
    public static int costRefulePoint;
    public static int freeGachaCount = 0;
    /// <summary>
    /// Every multiplier starts at 1, the same value ResetActivityData restores.
    /// </summary>
    public static float titleExpAddPercent = 1f;
    public static float damageAddPercent = 1f;
    public static float bossRateAddPercent = 1f;
    public static float wpCostPercent = 1f;
    public static float coinsAddPercent = 1f;
    public static float expAddPercent = 1f;
    public static float shopDiscountPercent = 1f;
    public static float weaponUpgradeStonePercent = 1f;
    public static float stoneRatePercent = 1f;
    public static float materialRatePercent = 1f;
    public static float coinsRatePercent = 1f;
    public static float refulePointPercent = 1f;
    public static float friendPointPercent = 1f;

    /// <summary>
    /// Touches only the activity fields, never the kill or cost counters.
    /// </summary>
    private static void ResetActivityData()
    {
        freeGachaCount = 0;
        titleExpAddPercent = 1f;
        damageAddPercent = 1f;
        bossRateAddPercent = 1f;
        wpCostPercent = 1f;
        coinsAddPercent = 1f;
        expAddPercent = 1f;
        shopDiscountPercent = 1f;
        weaponUpgradeStonePercent = 1f;
        stoneRatePercent = 1f;
        materialRatePercent = 1f;
        coinsRatePercent = 1f;
        refulePointPercent = 1f;
        friendPointPercent = 1f;
    }

    /// <summary>
    /// Unlike ResetKillData, this also clears costRefulePoint. The kill array is replaced with a
    /// new one, not zeroed, so any code still holding the old array keeps the old counts.
    /// </summary>
    public static void ResetTaskData()
    {
        costRefulePoint = 0;
        killZombieAmountByGun = new int[4];
        killZombieFlyAmount = 0;
        killZombieTotalAmount = 0;
    }

    public static void ResetKillData()
    {
        killZombieAmountByGun = new int[4];
        killZombieTotalAmount = 0;
        killZombieFlyAmount = 0;
    }

    /// <summary>
    /// Sets an absolute value on the first task with a matching ID. If no task matches, nothing
    /// changes.
    /// </summary>
    public static void RefreshTaskByID(int id, int amount)
    {
        for(int i = 0; i < dailyTaskList.Count; i++)
        {
            if(dailyTaskList[i].TaskID == id)
            {
                dailyTaskList[i].CurrValue = amount;
                return;
            }
        }
    }

    /// <summary>
    /// Adds one to the first task of the given type only, so other tasks of the same type are left
    /// as they are.
    /// </summary>
    public static void RefreshTaskByAddOne(com.lantevan.logon.TaskType type)
    {
        for (int i = 0; i < dailyTaskList.Count; i++)
        {
            if (dailyTaskList[i].Type == type)
            {
                dailyTaskList[i].CurrValue += 1;
                return;
            }
        }
    }

    /// <summary>
    /// Checks every task with no early exit. An empty list returns true.
    /// </summary>
    public static bool CheckAllTaskFinished()
    {
        bool isFinished = true;
        foreach (DailyTask tempDT in dailyTaskList)
        {
            if(tempDT.CurrValue < tempDT.TargetValue)
            {
                isFinished = false;
            }
        }
        return isFinished;
    }

    // daily task submit
    public static void SubmitDailyTask()
    {
        // Tasks whose type is neither Kill nor CostValue are skipped and not submitted.
        for (int i = 0; i < dailyTaskList.Count; i++)
        {
            DailyTask tempDT = dailyTaskList[i];
            if (tempDT.Type == com.lantevan.logon.TaskType.Kill)
            {
                int tempCurrValue = killZombieTotalAmount;
                // Target 0 counts kills by gun: GunType 0 uses the total, and any other GunType n
                // reads slot n-1, so GunType 2 reads index 1. Target 1 subtracts fly kills from
                // the total, so 30 total and 8 fly submit 22. Any other target submits fly kills
                // only.
                if (tempDT.Target == 0)
                {
                    if (tempDT.GunType == 0)
                    {
                        tempCurrValue = killZombieTotalAmount;
                    }
                    else
                    {
                        tempCurrValue = killZombieAmountByGun[tempDT.GunType-1];
                    }
                }
                else if (tempDT.Target == 1)
                {
                    tempCurrValue = killZombieTotalAmount - killZombieFlyAmount;
                }
                else
                {
                    tempCurrValue = killZombieFlyAmount;
                }
                // Each task is sent in its own call with a null callback, so nothing here waits
                // for or checks the reply.
                NetworkCenter.SubmitDailyTask(dailyTaskList[i].TaskID, tempCurrValue, null);
            }else if(tempDT.Type == com.lantevan.logon.TaskType.CostValue)
            {
                NetworkCenter.SubmitDailyTask(dailyTaskList[i].TaskID, costRefulePoint, null);
            }
        }
        
    }

    // activity bonus setup
    public static void SetActivityData()
    {
        // Resetting first makes any bonus missing from the current list fall back to its default
        // and not keep an older value.
        ResetActivityData();
        for (int i = 0; i < activityList.Count; i++)
        {
            switch (activityList[i].Type)
            {
                case ActivityType.FreeKeyCount:
                    // Value is cast to int, so a fractional count like 2.7 becomes 2.
                    freeGachaCount = (int)activityList[i].Value;
                    break;
                case ActivityType.TitleExp:
                    titleExpAddPercent = (float)activityList[i].Value;
                    break;
                case ActivityType.Damage:
                    damageAddPercent = (float)activityList[i].Value;
                    break;
                case ActivityType.BossRate:
                    bossRateAddPercent = (float)activityList[i].Value;
                    break;
                case ActivityType.WPCost:
                    wpCostPercent = (float)activityList[i].Value;
                    break;
                case ActivityType.Coins:
                    coinsAddPercent = (float)activityList[i].Value;
                    break;
                case ActivityType.Exp:
                    expAddPercent = (float)activityList[i].Value;
                    break;
                case ActivityType.ShopDiscount:
                    shopDiscountPercent = (float)activityList[i].Value;
                    break;
                case ActivityType.WeaponUpgradeStone:
                    weaponUpgradeStonePercent = (float)activityList[i].Value;
                    break;
                case ActivityType.StoneRate:
                    stoneRatePercent = (float)activityList[i].Value;
                    break;
                case ActivityType.MaterialRate:
                    materialRatePercent = (float)activityList[i].Value;
                    break;
                case ActivityType.CoinsRate:
                    coinsRatePercent = (float)activityList[i].Value;
                    break;
                case ActivityType.RefulePoint:
                    refulePointPercent = (float)activityList[i].Value;
                    break;
                case ActivityType.FriendPoint:
                    friendPointPercent = (float)activityList[i].Value;
                    break;
                // Activity types not listed here leave every field unchanged.
                default:
                    break;
            }
        }
    }

}
