/*
 * Loads per-task power requirements from a localized, tab-separated text asset into a static
 * dictionary keyed by task id. The dictionary is built the first time gamingData is read, and both
 * lookup methods read it through that property.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PowerData
{
    static Dictionary<int, LevelStaticData> _gamingData;

    public static Dictionary<int, LevelStaticData> gamingData
    {
        get
        {
            if (_gamingData == null)
            {
                InitialGamingTipsData();
            }
            return _gamingData;
        }
    }

    /// <summary>
    /// Even when the asset is missing, the dictionary is left empty but non-null, so later reads do
    /// not retry loading.
    /// </summary>
    static void InitialGamingTipsData()
    {
        _gamingData = new Dictionary<int, LevelStaticData>();
        TextAsset assetData = DataAssetManager.Load("Data/DataSettings/" + StaticData.language + "/GamingData", typeof(TextAsset)) as TextAsset;
        if (assetData != null)
        {
            string txt = assetData.ToString();
            string[] lines = txt.Split('\n');
            // Starts at 1 to skip the header row, and a line containing "&end" stops parsing.
            for (int i = 1; i < lines.Length; i++)
            {
                if (lines[i].Contains("&end"))
                    break;
                string[] values = lines[i].Split('\t');
                // Column 0 is the id, 1 holds two colon-separated ints, 2 holds three, and 3, 5, 8
                // and 9 are single ints; columns 4, 6 and 7 are not read, and a non-numeric field
                // throws FormatException.
                int indexId = int.Parse(values[0]);
                string[] unlockLevel = values[1].Split(':');
                string[] unlockGunPower = values[2].Split(':');

                LevelStaticData data = new LevelStaticData(int.Parse(unlockLevel[0]), int.Parse(unlockLevel[1]),
                                                           int.Parse(unlockGunPower[0]), int.Parse(unlockGunPower[1]), int.Parse(unlockGunPower[2]), int.Parse(values[3]), int.Parse(values[5]), int.Parse(values[8]), int.Parse(values[9]));
                // A repeated id throws ArgumentException from Add.
                _gamingData.Add(indexId, data);
            }
        }
    }

    public static int[] GetNeedGunPower(int taskId)
    {
        if (!gamingData.ContainsKey(taskId))
        {
            // The fallback needs key 101101 to exist, or the indexer throws KeyNotFoundException.
            return gamingData[101101].gunPower;
        }
        return gamingData[taskId].gunPower;
    }

    public static int[] GetNeedDevicePower(int taskId)
    {
        if (!gamingData.ContainsKey(taskId))
        {
            return gamingData[101101].devicePower;
        }
        return gamingData[taskId].devicePower;     
    }
}
