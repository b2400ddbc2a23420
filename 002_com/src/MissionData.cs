/*
 * Keeps mission progress as static state shared by the map UI. This covers the key-mission
 * position by series, chapter and task, the combo and activity indices, and the open flags.
 * GetTaskIDByIndex builds task IDs from the mission type and position. The name lookups map a
 * series or city index to strings from StaticData.textSettings.
 */
using UnityEngine;

using com.lantevan.mission;
using com.lantevan.battle;

public class MissionData
{
    public static bool isEmergencyMissionOpen = false;
    public static bool isRandomMissionOpen;
    public static bool isEventMissionOpen;
    
    public static int emergencyMissionID = 0;

    public static bool hasOpenNextTask = false;

    public static int halloweenIndex;
    public static int leftHalloweenCount;
	
	public static int maxComboTaskIndex = 9;

    public static int currentComboTaskIndex;

    public static int currentComboTaskId
    {
        get
        {
            // Indices past maxComboTaskIndex are capped: with index 12 and maximum 9, the ID is
            // 301109.
            if (currentComboTaskIndex > maxComboTaskIndex)
            {
                return 301100 + maxComboTaskIndex;
            }

            return 301100 + currentComboTaskIndex;
        }
    }


    public static int currentSeries = 1;
    public static int currentChapter = 1;
    public static int currentTask = 1;

    public static int GetUnlockedLevelID()
    {
        return GetTaskIDByIndex(MissionType.KeyMission,currentSeries, currentChapter, currentTask);
    }

    public static int GetTaskIDByIndex(MissionType type,int series, int chapter, int taskIndex)
    {
        // For type value 0, series 1, chapter 1 and task 1, the result is 1*100000 + 1000 + 100 +
        // 1 = 101101. IDs stay distinct only while chapter is below 10 and taskIndex is below 100.
        return ((int)type + 1) * 100000 + series * 1000 + chapter * 100 + taskIndex;
    }

    public static void initialMainMissionData(Mission data)
    {
        currentTask = data.TaskIndex;
        currentChapter = data.Chapter;
        currentSeries = data.Series;

        Log.Normal("TaskIndex=" + data.TaskIndex + ",Chapter=" + data.Chapter);
    }	

    public static string GetCountryName(int series)
    {
        // series is 1-based, so 0 or a value past the array length gives an empty string.
        if (series < 1 || series > StaticData.textSettings.MAP_SERIES_ARRAY.Length)
        {
            return string.Empty;
        }
        else
        {
            return StaticData.textSettings.MAP_SERIES_ARRAY[series - 1];
        }
    }

    public static string GetCityName(int series, int cityIndex, MissionType type = MissionType.KeyMission)
    {
        if (type == MissionType.ActivityMission)
        {
            return StaticData.textSettings.HALLOWEEN_TIPS_TASK_NAME_ARRAY[cityIndex];
        }
        else if (type == MissionType.RandomMission)
        {
            return StaticData.textSettings.RANDOM_MISSION;
        }

        // Key-mission city indices above 6 give an empty string.
        if (cityIndex > 6)
        {
            return string.Empty;
        }

        switch (series)
        {
            case 1:
                return StaticData.textSettings.MAP_SERIES_1_ARRAY[cityIndex];
            case 2:
                return StaticData.textSettings.MAP_SERIES_2_ARRAY[cityIndex];
            case 3:
                return StaticData.textSettings.MAP_SERIES_3_ARRAY[cityIndex];
            case 4:
                return StaticData.textSettings.MAP_SERIES_4_ARRAY[cityIndex];
            case 5:
                return StaticData.textSettings.MAP_SERIES_5_ARRAY[cityIndex];
            case 6:
                return StaticData.textSettings.MAP_SERIES_6_ARRAY[cityIndex];
            case 7:
                return StaticData.textSettings.MAP_SERIES_7_ARRAY[cityIndex];
            // Series outside 1 to 7 fall back to the series 1 names.
            default:
                return StaticData.textSettings.MAP_SERIES_1_ARRAY[cityIndex];

        }
    }

    public static string GetCityName(int cityIndex)
    {
        // Uses the series and mission type currently stored in GameGlobal.
        return GetCityName(GameGlobal.currentSeries, cityIndex, GameGlobal.missionType);
    }
}
