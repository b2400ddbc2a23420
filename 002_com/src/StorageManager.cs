using System;
using System.IO;
using UnityEngine;

/// <summary>
/// What the game keeps on the device: downloaded asset bundles as files under
/// Application.persistentDataPath, and in PlayerPrefs the version of each downloaded asset pack
/// (0 = none yet) and the Facebook/Google id to game Guid pairs ("id,guid" entries).
/// </summary>
public static class StorageManager
{
	private const string FB_IDS = "FBIDs";
	private const string GOOGLE_IDS = "GoogleIDs";

	public static void ExistOrCreateDirAbsolutely(string path)
	{
		if (!Directory.Exists(path))
			Directory.CreateDirectory(path);
	}

	public static void SaveAssetBundle(byte[] binary, string fileName)
	{
		File.WriteAllBytes(Path.Combine(Application.persistentDataPath, fileName), binary);
	}

	public static void SaveAssetsVersion(int version, ResourceType type)
	{
		PlayerPrefs.SetInt("AssetsVersion" + type, version);
		PlayerPrefs.Save();
	}

	public static void LoadAssetsVersion(Action<int> onLoaded, ResourceType type)
	{
		onLoaded(PlayerPrefs.GetInt("AssetsVersion" + type, 0));
	}

	public static void SaveFBID(string idAndGuid)
	{
		Append(FB_IDS, idAndGuid);
	}

	public static void SaveGoogleID(string idAndGuid)
	{
		Append(GOOGLE_IDS, idAndGuid);
	}

	public static string[] LoadFBIDs()
	{
		return Split(PlayerPrefs.GetString(FB_IDS, ""));
	}

	public static string[] LoadGoogleIDs()
	{
		return Split(PlayerPrefs.GetString(GOOGLE_IDS, ""));
	}

	private static void Append(string key, string entry)
	{
		string saved = PlayerPrefs.GetString(key, "");
		PlayerPrefs.SetString(key, saved.Length == 0 ? entry : saved + ";" + entry);
		PlayerPrefs.Save();
	}

	private static string[] Split(string saved)
	{
		return saved.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
	}
}
