/*
 * Static relay between device cards and the dialogs for device cards, research and upgrades: a
 * caller invokes a static method, which for the show and research calls first plays a sound
 * through the SoundManager singleton, then raises the matching static event to whatever listeners
 * have subscribed. No state is kept besides the events' subscriber lists.
 */
using UnityEngine;

public class DeviceCenterUIControler
{
	public static event System.Action<ScriptableObstacle> eventOnShowDevicesCards;
	public static event System.Action<ScriptableObstacle> eventOnShowResearch;
	public static event System.Action<ScriptableObstacle, DeviceDialogMode> eventOnShowUpgrade;

	public static event System.Action<ScriptableObstacle> eventOnResearch;
	public static event System.Action<ScriptableObstacle> eventOnUpgrade;

	public static event System.Action eventOnClickCard;
	public static event System.Action eventOnRotateCards;
	
	/// <summary>
	/// Raises eventOnClickCard, not a separate refresh event; each null check here and below skips
	/// raising when nothing has subscribed, which would otherwise throw.
	/// </summary>
	public static void RefreshCards()
	{
		if(eventOnClickCard != null)
			eventOnClickCard();
	}
	
	public static void RotateCards()
	{
		if(eventOnRotateCards != null)
			eventOnRotateCards();
	}
	
	public static void ShowDeviceCards(ScriptableObstacle device)
	{
		SoundManager.GetInstance().Play("tec_upgrade_button", 1f);

		if(eventOnShowDevicesCards != null)
			eventOnShowDevicesCards(device);
	}

	public static void ShowResearchDialog(ScriptableObstacle device)
	{
		SoundManager.GetInstance().Play("tec_upgrade_button", 1f);

		if(eventOnShowResearch != null)
			eventOnShowResearch(device);
	}

	public static void ShowUpgradeDialog( ScriptableObstacle device , DeviceDialogMode mode )
	{
		SoundManager.GetInstance().Play("tec_upgrade_button", 1f);

		if(eventOnShowUpgrade != null)
			eventOnShowUpgrade(device, mode);
	}

	public static void ResearchDevice( ScriptableObstacle device )
	{
		SoundManager.GetInstance().Play("research", 1f);

		if(eventOnResearch != null)
			eventOnResearch(device);
	}
	
	public static void UpgradeDevice( ScriptableObstacle device , DeviceDialogMode mode )
	{
		if(eventOnUpgrade != null)
			eventOnUpgrade(device);
	}

}
