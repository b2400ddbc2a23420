/*
 * Handles a zombie's death. It plays a death sound by chance, spawns a corpse animation that
 * depends on the zombie type, sometimes shakes the screen and may drop a reward. Awake computes
 * the drop rates once. Activity missions read them from per-task reward data and other missions
 * use small fixed rates. Event multipliers then scale the coin and box rates, and random missions
 * add task bonuses on top. ShowDead and ShowGift hang on the zombie's death delegate until
 * OnDestroy removes them. Corpses are taken from and given back to the factory through matching
 * Create and Destroy calls per type.
 */
using System;
using UnityEngine;
using com.lantevan.battle;

public class ZombieDead : MonoBehaviour
{
	private Vector3 _position;
	private GameObject _zombieBroken;
	private string _frameName;
	private Zombie _zombie;
	private bool _isNormalDead = false;
	private GameObject _deadSound;
	private GameObject _gift;
	/// <summary>
	/// Percent chances out of 100; GetZombieRewardRate overwrites these defaults in Awake.
	/// </summary>
	private float dropCoinsRatePrecent = 5f;
	private float dropBoxRatePrecent = 5f;
	private float dropSoulRatePrecent = 5f;
	/// <summary>
	/// Holds the soul amount bounds as minimum and exclusive maximum for Random.Range. The loader
	/// adds 1 to the upper value so that value itself can drop.
	/// </summary>
	private int[] dropSoulAmount = new int[2];
	private const int commonBoxDropRate = 2;
	private const int commonCoinDropRate = 5;

	/// <summary>
	/// Creates the die-sound object from the factory on first access only.
	/// </summary>
	GameObject DeadSound {
		get {
			if (_deadSound == null) {
				_deadSound = ZombieFactory.instance.CreateZombieDieSound ();
			}
			return _deadSound;
		}
	}

	void Awake ()
	{
		// Runs first so the multipliers below scale the loaded rates; if called later, it would
		// erase the scaling.
		GetZombieRewardRate ();
		// Example: a coin rate of 5 with a multiplier of 2 becomes a 10 percent chance.
		dropCoinsRatePrecent = dropCoinsRatePrecent * NoticeAndActivityData.coinsRatePercent;
		dropBoxRatePrecent = dropBoxRatePrecent * NoticeAndActivityData.materialRatePercent;

		zombie.delegateDead += ShowDead;
		zombie.delegateDead += ShowGift;
		// The task bonuses are added after scaling, so the multipliers do not apply to them.
		if (GameGlobal.missionType == MissionType.RandomMission) {
			dropBoxRatePrecent += TaskUtils.GetRandomDataByTask ().boxAdd;
			dropCoinsRatePrecent += TaskUtils.GetRandomDataByTask ().coinsAdd;
		}
	}

	private void ShowDead ()
	{
		// Reset on each death; GetDead sets this to true only for types that fall through to the
		// normal corpse.
		_isNormalDead = false;

		// One roll from 0 to 99 picks the sound. Dogs and bats get their own sound below 10. Small
		// and self-destruct types explode below 20. Any other type bursts below 10. A dog that
		// rolls 15 gets no sound at all.
		int soundSeed = UnityEngine.Random.Range (0, 100);

		if (zombie.zombieType == ZombieType.Dog_1021 && soundSeed < 10) {
			SoundManager.GetInstance ().Play ("dog_dead");
		} else if (zombie.zombieType == ZombieType.Bat_1019 && soundSeed < 10) {
			SoundManager.GetInstance ().Play ("bat_dead");
		} else if ((zombie.zombieType == ZombieType.Small_1015 || zombie.zombieType == ZombieType.SelfDestruct_1013) && soundSeed < 20) {
			SoundManager.GetInstance ().Play ("die-explode");
		} else if (soundSeed < 10) {
			SoundManager.GetInstance ().Play ("die-burst");
		}

		// Must come before the _isNormalDead check below, because GetDead sets that flag.
		GameObject dead = GetDead (zombie.zombieType);
		SpriteAnimation spriteAnimation = dead.GetComponent<SpriteAnimation> ();
		dead.GetComponent<Sprite> ().meshWrapper.Color = new Color (1, 1, 1, 1);
		if (zombie.zombieType == ZombieType.SnowMonster_1031) {
			// Snow monsters snap to their map cell; others keep their exact x and y.
			dead.transform.position = SetExactlyPosition (zombie.Position);
		} else {
			// Depth comes from height: y = -110 gives z = -10.
			dead.transform.position = new Vector3 (zombie.transform.position.x, zombie.transform.position.y, zombie.transform.position.y / 11f);
		}

		string soundName = GetSoundName (zombie.zombieType);

		// Normal corpses play a chosen sequence once, while special corpses play their default
		// sequence.
		if (_isNormalDead) {
			spriteAnimation.Play (getNormalDeadFrameName (), SpriteAnimation.PlayMode.Once);
		} else {
			spriteAnimation.Play ();
		}
		// Normal1 to Normal3 freeze on their last frame and fade out before going back to the
		// pool. Fire, Laser and special sequences go back as soon as they end.
		spriteAnimation.delegateSequenceEnd = (name) => {
			if (name == "Normal1" || name == "Normal2" || name == "Normal3") {
				spriteAnimation.Stop ();
				dead.GetComponent<SlowDisappear> ().StartDisappearAction (!zombie.localScaleChange);
				dead.GetComponent<SlowDisappear> ().delegateEndOfDead = () => {
					DestroyDead (zombie.zombieType, dead);
				};
			} else {
				DestroyDead (zombie.zombieType, dead);
			}
		};

		if ((zombie.zombieType == ZombieType.Bat_1019) || (zombie.zombieType == ZombieType.Small_1015)) {
			// A roll of 81 to 99 gives a small shake, about a 19 percent chance. Self-destruct
			// zombies below always shake.
			int batShakeSeed = UnityEngine.Random.Range (0, 100);
			if (batShakeSeed > 80) {
				BackgroundController.ShakeSmall ();
			}
		}

		if (zombie.zombieType == ZombieType.SelfDestruct_1013) {
			BackgroundController.ShakeSmall ();
		}
	}

	public Vector3 SetExactlyPosition (Vector2 p)
	{
		// Converts to grid indices and back; the int casts truncate, so any point inside a cell
		// maps to the same cell position. Depth here uses y / 10.
		p = MapData.XYToIJ (p);
		p = MapData.IJToXY ((int)p.x, (int)p.y);
		return new Vector3 (p.x, p.y, p.y / 10f);
	}

	private void ShowGift ()
	{
		// Reward waves skip the mission drop table.
		if (ZombieSystemManager.instance.duringRewardWave) {
			ShowGiftDuringRewardWave ();
			return;
		}

		// One roll in 0 to 100 is tested against cumulative bands: box, then gold, then soul. With
		// rates 2, 5 and 3, rolls below 2 give a box, 2 to 7 give gold and above 7 up to 10 give a
		// soul.
		float seed = UnityEngine.Random.Range (0f, 100f);
		if (GameGlobal.GetMissionType () == MissionType.ActivityMission) {

			if (seed < dropBoxRatePrecent) {
				// Once the collected box count is above the level maximum, a winning roll drops
				// nothing.
				if (GameGlobal.zombieGiftBox > LevelData.currentLevelData.maxBoxs) {
					return;
				}
				_gift = ZombieFactory.instance.CreateGiftBox ();
				_gift.transform.position = new Vector3 (zombie.transform.position.x, zombie.transform.position.y, -140f);
				_gift.GetComponent<ZombieGift> ().Init (ZombieGiftType.box);

			} else if (seed <= dropBoxRatePrecent + dropCoinsRatePrecent) {
				if (GameGlobal.zombieGiftCoin > LevelData.currentLevelData.maxCoins) {
					return;
				}
				_gift = ZombieFactory.instance.CreateGiftGold ();
				_gift.transform.position = new Vector3 (zombie.transform.position.x, zombie.transform.position.y, -140f);
				// Each gold drop here is worth 10.
				_gift.GetComponent<ZombieGift> ().Init (ZombieGiftType.gold, 10);

			} else if (seed <= dropSoulRatePrecent + dropCoinsRatePrecent + dropBoxRatePrecent) {
				_gift = ZombieFactory.instance.CreateZombieSoul ();
				_gift.transform.position = new Vector3 (zombie.transform.position.x, zombie.transform.position.y, -140f);
				// Draws the soul amount from the loaded bounds; the +1 added at load time makes
				// the upper value reachable.
				_gift.GetComponent<ZombieGift> ().Init (ZombieGiftType.Soul, UnityEngine.Random.Range (dropSoulAmount [0], dropSoulAmount [1]));

			} else {
				_gift = null;
			}
		}
		if (_gift == null) {
			return;
		}
	}

	private void ShowGiftDuringRewardWave ()
	{
		int amntSeed = UnityEngine.Random.Range (0, 100);
		// Rolls of 41 to 99 drop gold, about 59 percent. The amount is a twentieth of max life, so
		// 400 life gives 20. The gift keeps the zombie's own z.
		if (amntSeed > 40) {
			_gift = ZombieFactory.instance.CreateGiftGold ();
			_gift.transform.position = new Vector3 (zombie.transform.position.x, zombie.transform.position.y, zombie.transform.position.z);
			_gift.GetComponent<ZombieGift> ().Init (ZombieGiftType.gold, (int)((float)zombie.maxLife / 20f));

		}
	}

	void OnDestroy ()
	{
		// Removes both handlers so the zombie's death delegate no longer calls into this
		// component.
		zombie.delegateDead -= ShowDead;
		zombie.delegateDead -= ShowGift;
	}

	public Zombie zombie {
		get {
			if (_zombie == null) {
				_zombie = GetComponent<Zombie> ();
			}
			return _zombie;
		}
	}

	private string GetSoundName (ZombieType type)
	{
		switch (type) {
		case ZombieType.Normal_0_1001:
		case ZombieType.Normal_1_1002:
		case ZombieType.Normal_2_1003:
		case ZombieType.Normal_3_1004:
		case ZombieType.JP_Normal_1001:
		case ZombieType.JP_Normal_1002:
		case ZombieType.JP_Normal_1003:
		case ZombieType.JP_Normal_1004:
		case ZombieType.JP_Normal_1005:
		case ZombieType.JP_Normal_1006:
		case ZombieType.JP_Normal_1007:
		case ZombieType.RU_Normal_1001:
		case ZombieType.RU_Normal_1002:
		case ZombieType.RU_Normal_1003:
		case ZombieType.RU_Normal_1004:
		case ZombieType.RU_Normal_1005:
		case ZombieType.ME_Normal_1001:
		case ZombieType.ME_Normal_1002:
		case ZombieType.ME_Normal_1003:
		case ZombieType.ME_Normal_1004:
		case ZombieType.ME_Normal_1005:
		case ZombieType.ME_Normal_1006:
			// The upper bound of Range is exclusive, so this gives die-normal1 or die-normal2.
			return "die-normal" + UnityEngine.Random.Range (1, 3);
		case ZombieType.SelfDestruct_1013:
		case ZombieType.Small_1015:
		case ZombieType.Fly_1017:
		case ZombieType.FlyHeavy_1018:
		case ZombieType.Bat_1019:
		case ZombieType.JP_Fly_small_1008:
		case ZombieType.JP_Fly_heavy_1009:
		case ZombieType.RU_Fly_small_1006:
		case ZombieType.RU_Fly_heavy_1007:
			return "die-explode";
		case ZombieType.Summon_1014:
			return "die-summon";
		case ZombieType.Remote_2_1007:
		case ZombieType.Destructive_1009:
		case ZombieType.JP_Remote_2_1011:
		case ZombieType.RU_remote_2_1009:
			return "die-big";
		case ZombieType.AcidWater_1023:
			
			return "die-acid";
		
		default:
			return "die-burst";
		}
	}

	private string getNormalDeadFrameName ()
	{
		if (zombie.beAttackType == BeAttackType.Flame) {
			return "Fire";
		} else if (zombie.beAttackType == BeAttackType.Laser) {
			return "Laser";
		}
		// Flame and laser kills get their own sequences; any other kill picks Normal1, Normal2 or
		// Normal3 at random.
		return "Normal" + UnityEngine.Random.Range (1, 4);
	}

	/// <summary>
	/// Besides picking the corpse, sets _isNormalDead for the default case, which ShowDead reads
	/// afterwards.
	/// </summary>
	private GameObject GetDead (ZombieType type)
	{
		switch (type) {
		case ZombieType.Beauty_1011:
			return ZombieFactory.instance.CreateDeadBeauty ();
		case ZombieType.AcidWater_1023:
			return ZombieFactory.instance.CreateDeadAcidWater ();
		case ZombieType.Dragon_1040:
			return ZombieFactory.instance.CreateDeadDragon ();
		case ZombieType.SnowMonster_1031:
			return ZombieFactory.instance.CreateDeadSnowMonster ();
		case ZombieType.SelfDestruct_1013:
		case ZombieType.Small_1015:
			return ZombieFactory.instance.CreateDeadSmall ();
		case ZombieType.Summon_1014:
			return ZombieFactory.instance.CreateDeadFly ();
		//for HalloWeen
		case ZombieType.Halloween_pumpkin_1041:
			return ZombieFactory.instance.CreateDeadHalloweenPumpkin ();
		case ZombieType.Halloween_ghost_1042:
			return ZombieFactory.instance.CreateDeadHalloweenGhost ();
		case ZombieType.Halloween_clown_1043: 
			return ZombieFactory.instance.CreateDeadHalloweenClown ();
		default:
			_isNormalDead = true;
			return ZombieFactory.instance.CreateDeadNormal ();
		}
	}

	/// <summary>
	/// Its cases must match GetDead so each corpse goes back to the pool it came from; summoners
	/// use the fly pool in both.
	/// </summary>
	private void DestroyDead (ZombieType type, GameObject gObject)
	{
		switch (type) {
		case ZombieType.Beauty_1011:
			ZombieFactory.instance.DestroyDeadBeauty (gObject);
			break;
		case ZombieType.AcidWater_1023:
			ZombieFactory.instance.DestroyDeadAcidWater (gObject);
			break;
		case ZombieType.Dragon_1040:
			ZombieFactory.instance.DestroyDeadDragon (gObject);
			break;
		case ZombieType.SnowMonster_1031:
			ZombieFactory.instance.DestroyDeadSnowMonster (gObject);
			break;
		case ZombieType.SelfDestruct_1013:
		case ZombieType.Small_1015:
			ZombieFactory.instance.DestroyDeadSmall (gObject);
			break;
		case ZombieType.Summon_1014:
			ZombieFactory.instance.DestroyDeadFly (gObject);
			break;
		case ZombieType.Halloween_pumpkin_1041:
			ZombieFactory.instance.DeatroyDeadHalloweenPumpkin (gObject);
			break;
		case ZombieType.Halloween_ghost_1042:
			ZombieFactory.instance.DeatroyDeadHalloweenGhost (gObject);
			break;
		case ZombieType.Halloween_clown_1043:
			ZombieFactory.instance.DeatroyDeadHalloweenClown (gObject);
			break;
		default:
			ZombieFactory.instance.DestroyDeadNormal (gObject);
			break;
		}
	}

	private void GetZombieRewardRate ()
	{
		
		// If the task entry is missing, an error is logged and the field defaults stay. The soul
		// bounds then stay at 0, which ZombieGift.Init raises to 1.
		if (GameGlobal.missionType == MissionType.ActivityMission) {
			if (GamingStaticData.zombieRewardData.ContainsKey (GameGlobal.currentTaskID)) {

				ZombieRewardData data = GamingStaticData.zombieRewardData [GameGlobal.currentTaskID];
				dropBoxRatePrecent = data.upgradeStones;
				dropCoinsRatePrecent = data.coins;
				dropSoulRatePrecent = data.soulsRate;
				dropSoulAmount = new int[]{ data.soulsLower, data.soulsUpper + 1 };
			} else {
				Debug.LogError ("Cannot find zombieRewardData" + GameGlobal.currentTaskID);
			}
		} else {
			dropBoxRatePrecent = commonBoxDropRate;
			dropCoinsRatePrecent = commonCoinDropRate;
			// Outside activity missions the soul rate is zero.
			dropSoulRatePrecent = 0;
		}
	}
}
