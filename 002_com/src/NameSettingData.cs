/*
 * Loads tab-separated text assets into static lookups on first use. These are a list of player
 * names, and per-language tables that map integer ids to material names and to device text
 * records. Each public getter runs its loader when its collection is empty, so no setup call is
 * needed. The two id tables take their folder from StaticData.language at load time and are not
 * reloaded if that value changes later.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


public class NameSettingData
{
    static List<string> playerNameDic = new List<string>();
    static Dictionary<int, DeviceStringData> deviceStringData = new Dictionary<int, DeviceStringData>();

    static Dictionary<int, string> _gunAndNormalMaterialName = new Dictionary<int, string>();

    #region Initial static data

    /// <summary>
    /// Skips row 0 as a header and stops at the first row containing "&amp;end". It keeps column 1
    /// of each row with carriage returns removed. A row with fewer than two tab-separated columns
    /// throws IndexOutOfRangeException. If the asset is absent the list stays empty.
    /// </summary>
    static void InitialPlayerNames()
    {
        playerNameDic = new List<string>();
        Object nameObject = DataAssetManager.Load("Data/DataSettings/ZEOPlayerNames", typeof(TextAsset));
        if (nameObject != null)
        {
            TextAsset textAsset = nameObject as TextAsset;
            string text = textAsset.ToString();
            string[] lineText = text.Split('\n');
            for (int i = 1; i < lineText.Length; i++)
            {
                if (lineText[i].Contains("&end"))
                    break;
                string[] words = lineText[i].Split('\t');
                string name = words[1].Replace("\n", " ");
                name = name.Replace("\r", string.Empty);
                playerNameDic.Add(name);
            }
        }
    }

    static void InitialOtherNames()
    {
        _gunAndNormalMaterialName = new Dictionary<int, string>();
        Object gmObject = DataAssetManager.Load("Data/DataSettings/" + StaticData.language + "/GunMaterial", typeof(TextAsset));
        if (gmObject != null)
        {
            TextAsset textAsset = gmObject as TextAsset;
            string text = textAsset.ToString();
            string[] lineText = text.Split('\n');
            for (int i = 1; i < lineText.Length; i++)
            {
                if (lineText[i].Contains("&end"))
                    break;
                string[] words = lineText[i].Split('\t');

                // int.Parse throws on a non-numeric id, and Dictionary.Add throws
                // ArgumentException on a repeated id.
                _gunAndNormalMaterialName.Add(int.Parse(words[0]), words[1]); 
            }
        }
    }

    static void InitialDeviceData()
    {
        deviceStringData = new Dictionary<int, DeviceStringData>();
        Object gmObject = DataAssetManager.Load("Data/DataSettings/" + StaticData.language + "/DeviceName", typeof(TextAsset));
        if (gmObject != null)
        {
            TextAsset textAsset = gmObject as TextAsset;
            string text = textAsset.ToString();
            string[] lineText = text.Split('\n');
            for (int i = 1; i < lineText.Length; i++)
            {
                if (lineText[i].Contains("&end"))
                    break;
                string[] words = lineText[i].Split('\t');
                // Columns map differently from the constructor's parameter order: column 1 is the
                // device name, 2 the device description, 3 the key material name, 4 its
                // description and 5 the obtain condition.
                deviceStringData.Add(int.Parse(words[0]), new DeviceStringData(words[1], words[3],words[2], words[4], words[5]));
            }
        }
    }
    #endregion

    #region Public Methods
    public static string GetNameById(int id)
    {
        // An empty table counts as not loaded, so a missing asset triggers a new load attempt on
        // every call. An unknown id throws KeyNotFoundException from the indexer.
        if (_gunAndNormalMaterialName == null || _gunAndNormalMaterialName.Count == 0)
            InitialOtherNames();
        return _gunAndNormalMaterialName[id];
    }

    public static DeviceStringData GetDeviceData(int id)
    {
        if (deviceStringData == null || deviceStringData.Count == 0)
            InitialDeviceData();
        return deviceStringData[id];
    }

    public static string GetRandomName()
    {
        if (playerNameDic.Count == 0)
        {
            InitialPlayerNames();
        }

        // Random.Range with int arguments excludes the upper bound, so with 50 names the index is
        // 0 to 49. If loading left the list empty, Range(0, 0) returns 0 and the indexer throws
        // ArgumentOutOfRangeException.
        return playerNameDic[Random.Range(0, playerNameDic.Count)];
    }
    #endregion
}

public struct DeviceStringData
{
    public string deviceName;
    public string deviceDes;
    public string keyMaterialName;
    public string keyMaterialDescription;
    public string obtainCondition;
    public DeviceStringData(string dName, string keyName, string deDes, string keyDes, string obtain)
    {
        deviceDes = deDes;
        deviceName = dName;
        keyMaterialName = keyName;
        keyMaterialDescription = keyDes;
        obtainCondition = obtain;
    }

}
