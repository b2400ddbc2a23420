using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The language and its texts, fixed game constants, and the assets looked up by id: gun and device
/// data from the data bundle (cached), gun and device prefabs, and the pictures of rewards and prices.
/// </summary>
public static class StaticData
{
	/// <summary>
	/// A SystemLanguage name; the per-language data tables live under Data/DataSettings/&lt;language&gt;.
	/// </summary>
	public static string language = SystemLanguage.English.ToString();
	public static TextNames textSettings = new TextNamesEnglish();

	/// <summary>
	/// Each gun tech level adds this share to its property.
	/// </summary>
	public static float gunTecAddPercent = 0.1f;
	/// <summary>
	/// Special value added per gun level, by GunCategory.
	/// </summary>
	public static float[] gunUpgradeSpecialAdd = new float[] { 2f, 2f, 2f, 2f, 2f };
	private static float[] _gunPowerConst = new float[] { 1f, 1f, 1f, 1f, 1f };
	/// <summary>
	/// The ticket packs sold for gems: amount, price.
	/// </summary>
	public static int[,] ticketsItem = new int[,] { { 1, 10 }, { 5, 45 }, { 10, 80 }, { 20, 150 } };

	private static Dictionary<int, GunTextureData> _guns = new Dictionary<int, GunTextureData>();
	private static Dictionary<string, ScriptableObstacle> _devices = new Dictionary<string, ScriptableObstacle>();

	public static GunTextureData GetGunData(int gunId)
	{
		GunTextureData gun;
		if (!_guns.TryGetValue(gunId, out gun))
		{
			gun = DataAssetManager.Load("Data/Guns/" + gunId, typeof(GunTextureData)) as GunTextureData;
			_guns[gunId] = gun;
		}
		return gun;
	}

	public static ScriptableObstacle GetDeviceData(int deviceId, int researchLevel)
	{
		string key = deviceId + "_" + researchLevel;
		ScriptableObstacle device;
		if (!_devices.TryGetValue(key, out device))
		{
			device = DataAssetManager.Load("Data/Devices/" + key, typeof(ScriptableObstacle)) as ScriptableObstacle;
			_devices[key] = device;
		}
		return device;
	}

	public static UnityEngine.Object GetGunPrefab(int gunId)
	{
		return PrefabAssetManager.Load("Local/Guns/" + gunId, typeof(GameObject));
	}

	public static UnityEngine.Object GetDevicePrefab(int deviceId)
	{
		return PrefabAssetManager.Load("Local/Devices/" + deviceId, typeof(GameObject));
	}

	public static float GetGunPowerConst(GunCategory category)
	{
		return _gunPowerConst[(int)category];
	}

	public static TextureRegion GetDeviceImage(int deviceId, int researchLevel)
	{
		return LoadImage("Device_" + deviceId + "_" + researchLevel);
	}

	public static TextureRegion GetKeyMaterialImage(int materialId)
	{
		return LoadImage("KeyMaterial_" + materialId);
	}

	/// <summary>
	/// The bonus tag of a gem pack: 0 for the +30% tag, 1 for the other.
	/// </summary>
	public static TextureRegion GetDisCountImage(int index)
	{
		return LoadImage("Discount_" + index);
	}

	// Currency pictures come in three sizes: a few, a pile and a heap.
	public static TextureRegion GetCoinImage(int amount)
	{
		return LoadImage("Coin_" + Size(amount, 1000, 10000));
	}

	public static TextureRegion GetDiamondImage(int amount)
	{
		return LoadImage("Diamond_" + Size(amount, 50, 500));
	}

	public static TextureRegion GetUpgradeStoneImage(int amount)
	{
		return LoadImage("UpgradeStone_" + Size(amount, 50, 500));
	}

	public static TextureRegion GetTicketImage(int amount)
	{
		return LoadImage("Ticket_" + Size(amount, 5, 20));
	}

	/// <summary>
	/// Opens a mail to support, with the player id in the subject.
	/// </summary>
	public static void SendEmail()
	{
		Application.OpenURL("mailto:" + GameConstant.FeedEmail + "?subject=" + Uri.EscapeDataString("Feedback " + GameGlobal.FeedbackId));
	}

	private static int Size(int amount, int pile, int heap)
	{
		return amount >= heap ? 2 : (amount >= pile ? 1 : 0);
	}

	private static TextureRegion LoadImage(string name)
	{
		return DataAssetManager.Load("Data/Images/" + name, typeof(TextureRegion)) as TextureRegion;
	}
}
