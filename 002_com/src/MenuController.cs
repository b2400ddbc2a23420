using System;
using UnityEngine;

/// <summary>
/// State of the lobby buildings' upgrades, kept in PlayerPrefs so that a running upgrade survives
/// a restart: level, status (1 while upgrading) and the upgrade's end time in seconds.
/// </summary>
public class MenuController
{
	public static event Action<bool> delegateOnUpgradeStatusChanged;
	public static event Action<BuildingType> delegateOnUpgradeStart;
	public static event Action<BuildingType> delegateOnUpgradeFinished;

	/// <summary>
	/// Seconds of upgrade per building level: level 0 to 1 takes 60, and each level adds 60 more.
	/// </summary>
	private const int UPGRADE_SECONDS_PER_LEVEL = 60;

	/// <summary>
	/// Indexes in UserInformation.gunList of guns added outside the shop (starter pack), not yet
	/// seen in the gun dialog.
	/// </summary>
	public static System.Collections.Generic.List<int> newGuns = new System.Collections.Generic.List<int>();

	private static readonly System.Collections.Generic.Dictionary<BuildingType, Action<float>> _waitings = new System.Collections.Generic.Dictionary<BuildingType, Action<float>>();

	/// <summary>
	/// Wall-clock seconds since 1970, so that end times stay valid across restarts.
	/// </summary>
	public static int SystemTime
	{
		get { return (int)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds; }
	}

	public static int GetBuildingStatus(BuildingType type)
	{
		return PlayerPrefs.GetInt("building_status_" + type, 0);
	}

	public static void SetBuildingStatus(BuildingType type, int status)
	{
		PlayerPrefs.SetInt("building_status_" + type, status);
		PlayerPrefs.Save();
	}

	public static int GetLevel(BuildingType type)
	{
		return PlayerPrefs.GetInt("building_level_" + type, 0);
	}

	public static int GetTime(BuildingType type)
	{
		return PlayerPrefs.GetInt("building_time_" + type, 0);
	}

	public static void SetTime(BuildingType type, int endTime)
	{
		PlayerPrefs.SetInt("building_time_" + type, endTime);
		PlayerPrefs.Save();
	}

	public static int GetUpgradeTimeConst(BuildingType type)
	{
		return (GetLevel(type) + 1) * UPGRADE_SECONDS_PER_LEVEL;
	}

	public static void Upgrade(BuildingType type, Action<float> onWaitting)
	{
		if (delegateOnUpgradeStart != null)
		{
			delegateOnUpgradeStart(type);
		}
		ShowTime(type, onWaitting);
	}

	/// <summary>
	/// Waits out the stored (or a new) end time; then the level goes up by one, the timer and the
	/// status are cleared (the building may be gone with its scene) and the buildings hear that
	/// the upgrade finished.
	/// </summary>
	public static void ShowTime(BuildingType type, Action<float> onWaitting)
	{
		// One timer a building: a building made again (the lobby loaded again) takes over the
		// running timer's countdown, and a destroyed one's countdown is skipped.
		bool running = _waitings.ContainsKey(type);
		_waitings[type] = onWaitting;
		if (running)
		{
			return;
		}
		GameTimer.INSTANCE.ExecuteDelay(() =>
		{
			_waitings.Remove(type);
			PlayerPrefs.SetInt("building_level_" + type, GetLevel(type) + 1);
			SetTime(type, 0);
			SetBuildingStatus(type, 0);
			if (delegateOnUpgradeFinished != null)
			{
				delegateOnUpgradeFinished(type);
			}
		}, GetUpgradeTimeConst(type), timeLeft =>
		{
			Action<float> waitting = _waitings[type];
			if (waitting != null && (waitting.Target as UnityEngine.Object) != null)
			{
				waitting(timeLeft);
			}
		}, type);
	}

	/// <summary>
	/// The lobby's upgrade mode: on, the buildings show their upgrade buttons; off, they hide them.
	/// </summary>
	public static void SetUpgradeStatus(bool isOn)
	{
		if (delegateOnUpgradeStatusChanged != null)
		{
			delegateOnUpgradeStatusChanged(isOn);
		}
	}

	public static void AddNewGun(int gunIndex)
	{
		if (!newGuns.Contains(gunIndex))
		{
			newGuns.Add(gunIndex);
		}
	}
}
