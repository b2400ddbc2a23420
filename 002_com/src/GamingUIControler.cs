/*
 * Static event hub between battle logic and the in-battle UI. Game code calls one of the static
 * methods, and that method raises the matching static event for every subscriber. Each method
 * checks the event for null first, so calling one with no subscribers does nothing. Subscribers
 * such as SkillView add their handler in Awake and remove it in OnDestroy. This matters because a
 * static event keeps a reference to each handler's object until it is removed.
 */
using System;
using com.lantevan.battle;

public class GamingUIControler
{
	/// <summary>
	/// Raised by Revive; SkillView handles it by filling its cooldown.
	/// </summary>
	public static event Action delegateAfterRevive;

	public static event Action<int> delegateOnCombo;
	
	public static event Action<GunCategory, float, float> delegateOnShowEnergy;

	public static event Action<GunCategory> delegateOnChangeGun;

	public static event Action<GunCategory> delegateOnReload;


	public static event Action<bool> delegateOnShowShell;

	public static event Action delegateOnStartGame;

	public static event Action delegateOnFinishGame;

	public static event Action<int, ZombieGiftType> delegateOnAddResouce;

	public static event Action delegateOnBossAppear;


	public static void Revive()
	{
		if (delegateAfterRevive != null) {
			delegateAfterRevive ();
		}
	}

	public static void GetResource(int amount, ZombieGiftType type)
	{
		if (delegateOnAddResouce != null) {
			delegateOnAddResouce (amount, type);
		}
	}

	public static void CaculateCombo(int count)
	{
		// Combo counts are dropped silently unless the current mission is a challenge mission.
		if (GameGlobal.missionType == MissionType.ChanllengeMission) {
			if (delegateOnCombo != null) {
				delegateOnCombo(count);
			}	
		}
	}
	
	public static void ChangeGun(GunCategory category)
	{
		if (delegateOnChangeGun != null) {
			delegateOnChangeGun (category);
		}
	}
	
	public static void BossAppear()
	{
		if (delegateOnBossAppear != null) {
			delegateOnBossAppear ();
		}
	}

	public static void ShowGunEnergy(GunCategory category, float percent, float time)
	{
		if (delegateOnShowEnergy != null) {
			delegateOnShowEnergy (category, percent, time);
		}
	}
	
	public static void ShowGunShell(bool needShow)
	{
		if (delegateOnShowShell != null) {
			delegateOnShowShell (needShow);
		}
	}
	
	public static void StartGame()
	{
		if (delegateOnStartGame != null) {
			delegateOnStartGame ();
		}
	}
	
	public static void FinishGame()
	{
		if (delegateOnFinishGame != null) {
			delegateOnFinishGame ();
		}
	}

	public static void ShowGunReload(GunCategory category)
	{
		if (delegateOnReload != null) {
			delegateOnReload (category);
		}
	}
}
