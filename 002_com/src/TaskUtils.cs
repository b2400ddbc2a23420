/*
 * Holds helpers for mission data. Level ids encode their parts in decimal digits: id / 100000 - 1
 * gives the mission type, the hundreds digit gives the chapter, and the ones digit (or last two
 * digits) gives the index. Reward and challenge tables are loaded lazily from tab-separated text
 * assets on first access and cached in static dictionaries. GetRandomDataByTask picks a reward
 * tier from the unlocked level. GetNextLevelID and GetPreviousLevelID step through key-mission
 * ids.
 */
using UnityEngine;
using System.Collections.Generic;
using com.lantevan.battle;

public struct RandomTaskDataUnit
{
    public int coinsAdd;

    public int boxAdd;

    public int zombieIndex;

    public int powerAddRate;

    /// <summary>
    /// The powerAdd argument is stored in powerAddRate.
    /// </summary>
    public RandomTaskDataUnit(int coinsAdd, int boxAdd, int zombieIndex, int powerAdd)
    {
        this.boxAdd = boxAdd;

        this.coinsAdd = coinsAdd;

        this.powerAddRate = powerAdd;

        this.zombieIndex = zombieIndex;
    }
}

public class TaskUtils
{
    /// <summary>
    /// Each row pairs a level-id threshold with a power-add rate. Only the thresholds of the first
    /// eight rows are compared.
    /// </summary>
    public static int[,] randomTaskData = new int[,]
    {
        {101206, 1}, {101706, 5}, {102406, 10}, {103601, 20}, {104106, 40}, {105101, 60}, {105706, 80},{106706, 160},{107706, 320}};

    /// <summary>
    /// rewardIndex is 1 plus the position of the first threshold above the unlocked level, or 9
    /// once all eight are passed. For example, unlocked 101500 is below 101706, giving rewardIndex
    /// 2 and a powerAddRate of 5.
    /// </summary>
    public static RandomTaskDataUnit GetRandomDataByTask()
    {
        int rewardIndex = 0;

        if (MissionData.GetUnlockedLevelID() < randomTaskData[0, 0])
        {
            rewardIndex = 1;
        }
        else if (MissionData.GetUnlockedLevelID() < randomTaskData[1, 0])
        {
            rewardIndex = 2;
        }
        else if (MissionData.GetUnlockedLevelID() < randomTaskData[2, 0])
        {
            rewardIndex = 3;
        }
        else if (MissionData.GetUnlockedLevelID() < randomTaskData[3, 0])
        {
            rewardIndex = 4;
        }
        else if (MissionData.GetUnlockedLevelID() < randomTaskData[4, 0])
        {
            rewardIndex = 5;
        }
        else if (MissionData.GetUnlockedLevelID() < randomTaskData[5, 0])
        {
            rewardIndex = 6;
        }
        else if (MissionData.GetUnlockedLevelID() < randomTaskData[6, 0])
        {
            rewardIndex = 7;
        }
        else if (MissionData.GetUnlockedLevelID() < randomTaskData[7, 0])
        {
            rewardIndex = 8;
        }
        else
        {
            rewardIndex = 9;
        }

        // Coins, box and zombie index all take rewardIndex itself. Only the power rate comes from
        // the table.
        RandomTaskDataUnit data = new RandomTaskDataUnit(rewardIndex, rewardIndex, rewardIndex, randomTaskData[rewardIndex - 1, 1]);

        return data;
    }

    static Dictionary<int, ChallengeTaskItem> _challengeTaskData;
    public static Dictionary<int, ChallengeTaskItem> challengeTaskData
    {
        get
        {
            if (_challengeTaskData == null)
            {
                initialChallengeTask();
            }
            return _challengeTaskData;
        }
    }

    static void initialChallengeTask()
    {
        _challengeTaskData = new Dictionary<int, ChallengeTaskItem>();
        TextAsset t = DataAssetManager.Load("Data/DataSettings/ComboMission", typeof(TextAsset)) as TextAsset;

        if (t != null)
        {
            string str = t.ToString();
            string[] paragraphS = str.Split('\n');
            for (int i = 1; i < paragraphS.Length; i++)
            {
                if (paragraphS[i].Contains("end"))
                {
                    break;
                }
                string[] dataInfos = paragraphS[i].Split('\t');

                ChallengeTaskItem gameData = new ChallengeTaskItem(int.Parse(dataInfos[0]),
                                                    int.Parse(dataInfos[1]),
                                                    int.Parse(dataInfos[2]),
                                                    int.Parse(dataInfos[3]),
                                                    int.Parse(dataInfos[4]),
                                                    int.Parse(dataInfos[5]));
                _challengeTaskData.Add(int.Parse(dataInfos[0]), gameData);

            }
        }
        else
        {
            Debug.LogError("Cannot find challenge text.");
        }
    }


    static Dictionary<int, int> _randomTaskReward;
    public static Dictionary<int, int> randomTaskReward
    {
        get
        {
            if (_randomTaskReward == null)
            {
                initialRandomTask();
            }
            return _randomTaskReward;
        }
    }

    /// <summary>
    /// Each row holds two tab-separated integers, a key and a value, and the same header, "end" and
    /// throwing rules apply.
    /// </summary>
    static void initialRandomTask()
    {
        _randomTaskReward = new Dictionary<int, int>();
        TextAsset t = DataAssetManager.Load("Data/DataSettings/RewardMission", typeof(TextAsset)) as TextAsset;

        if (t != null)
        {
            string str = t.ToString();
            string[] paragraphS = str.Split('\n');
            for (int i = 1; i < paragraphS.Length; i++)
            {
                if (paragraphS[i].Contains("end"))
                {
                    break;
                }
                string[] dataInfos = paragraphS[i].Split('\t');

                _randomTaskReward.Add(int.Parse(dataInfos[0]),int.Parse(dataInfos[1]));
            }
        }
        else
        {
            Debug.LogError("Cannot find random mission text.");
        }
    }


    public int GetPreviousLevelID(int id)
    {
        int result = id;

        int c1 = id % 10;

        int c2 = (id % 1000) / 100;

        int c3 = (id % 100000) / 10000;


        // An index of 1 wraps to index 6 of the previous chapter, so 101301 + 5 - 100 = 101206.
        // Otherwise the id drops by one, so 101305 becomes 101304.
        if (c1 == 1)
        {
            result = result + 5 - 100;
        }
        else
        {
            result -=1;
        }

        return result;
    }


    /// <summary>
    /// Steps index 1–6 and then chapter 1–7. Past chapter 7, series rolls over and currentSeries is
    /// incremented as a side effect, unless the cap at the unlocked level keeps the old series.
    /// </summary>
    public static int GetNextLevelID(int id)
    {
        int result = id;

        int c1 = id % 10;

        int c2 = (id % 1000) / 100;

        int c3 = (id % 100000) / 1000;


        // For example, 101206 becomes 101301. For 101706, the chapter becomes 8 and wraps, giving
        // 102101. If the series would pass 7, the id is returned unchanged.
        if (c1 >= 6)
        {
            c1 = 1;
            c2 +=1;
        }
        else
        {
            c1 += 1;
        }

        if (c2 > 7)
        {
            c2 = 1;
            c3 +=1;

            if (c3 > 7)
            {
                return id;
            }
        }

        // The result is always rebuilt on 100000, so the mission-type part is 0 whatever the
        // input's type was.
        result = 100000 + c3*1000 + c2*100 + c1;

        if (result > MissionData.GetUnlockedLevelID())
        {
            result = MissionData.GetUnlockedLevelID();
        }
        else if (c3 != (id % 100000) / 1000)
        {
            GameGlobal.currentSeries += 1;
        }

        return result;
    }

    public static MissionType GetMissionType(int id)
    {
        // For example, 101206 / 100000 - 1 casts 0 to MissionType, and a 2xxxxx id casts 1.
        return (MissionType)(id / 100000 - 1);
    }

    public static int GetMissionChapter(int id)
    {
        return (id % 1000) / 100;
    }

    public static int GetMissionIndex(int id)
    {
        if (GetMissionType(id) == MissionType.KeyMission)
        {
            // A type-1xxxxx key-mission id whose last digit is above 6 is logged and clamped to 6.
            if (id % 10 > 6 && id / 100000 == 1)
            {
                Debug.LogError("Level out of range:" + id);
                return 6;
            }
            return id % 10;
        }
        else if (GetMissionType(id) == MissionType.ActivityMission)
        {
            // Activity and challenge missions use the last two digits as the index, so 201215
            // gives 15.
            return id % 100;
        }
        else if (GetMissionType(id) == MissionType.ChanllengeMission)
        {
            return id % 100;
        }

        return id % 10;
    }
}
