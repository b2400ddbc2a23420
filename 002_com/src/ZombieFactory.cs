/*
 * Keeps one scene-wide component that loads zombie and effect prefabs and hands out pooled
 * instances of them. Init starts the InitZombiesPools coroutine, which loads the effect prefabs in
 * initPrefabs and then builds one Pool<Zombie> per ZombieType in _zombiePoolDictionary, picking
 * regional sets by MissionData.currentSeries. CreateZombie takes a zombie from its type's pool and
 * applies its properties, and DestroyZombie removes it from ZombieSystemManager's tracking and
 * returns it to that pool. Effect pools are built the first time their property is read, through
 * CreatePool, and cached in fields. Each CreateX and DestroyX pair then gets or frees objects
 * through that same property. Zombie creation depends on Init having run, because the zombie pool
 * dictionary is only created inside the coroutine.
 */
using System;
using UnityEngine;
using com.lantevan.battle;
using System.Collections;
using System.Collections.Generic;
using Lantevan.Base;

public class ZombieFactory:MonoBehaviour
{
	/// <summary>
	/// Backing field for instance. OnDestroy clears it, so the next read of instance searches the
	/// scene again or builds a new object.
	/// </summary>
	private static ZombieFactory _instance;

	/// <summary>
	/// Resolves the single factory lazily. Only while _instance is null does it search the scene.
	/// With none found it creates a GameObject named ZombieFactory and adds the component. With one
	/// found it uses that one. With several it keeps the first and removes the rest.
	/// </summary>
	public static ZombieFactory instance
	{
		get
		{
			if (_instance == null)
			{
				UnityEngine.Object[] obs = FindSceneObjectsOfType(typeof(ZombieFactory));
				if (obs.Length == 0)
				{
					GameObject singleton=new GameObject("ZombieFactory");
					_instance=singleton.AddComponent<ZombieFactory>();
				}
				else if (obs.Length == 1)
				{
					_instance = obs[0] as ZombieFactory;   //because of the if/else-if logic here, _instance is guaranteed to be assigned,
				}
				else if (obs.Length > 1)   //so there will be no redundant ZombieFactory
				{
					for (int i = 1; i < obs.Length; i++)
					{
						// Destroy is passed the component, not its GameObject, so the extra
						// objects stay in the scene without a ZombieFactory. For example, with 3
						// found, indices 1 and 2 are destroyed and obs[0] is kept.
						Destroy(obs[i]);
					}
					_instance = obs[0] as ZombieFactory;
				}
			}

			return _instance;
		}
	}
	/// <summary>
	/// Resource-path prefixes for effect prefabs. initPrefabs uses the Local prefix in every series
	/// and the External one only when MissionData.currentSeries is at least 2.
	/// </summary>
	private static string zombiePrefabLocalPath="Local/Zombie/ZombieOther/";
	private static string zombiePrefabExteanalPath="External/Zombies/ZombieOther/";
	
	private List<GameObject> _zombiePrefabs;

	#region prefabGameObject
	/// <summary>
	/// Effect prefabs filled by initPrefabs. Each is the template for the pool of the same name
	/// below, which is built the first time that pool's property is read.
	/// </summary>
	private GameObject _PrefabZombieBloodStain;
	
	private GameObject _PrefabBlood;
	
	private GameObject _PrefabZombieBeAttack;

	private GameObject _PrefabZombieDeadNormal;
	
	private GameObject _PrefabZombieDeadAcidWater;
	
	private GameObject _PrefabZombieDeadBeauty;

	private GameObject _PrefabZombieDeadDragon;

	private GameObject _PrefabZombieDeadFly;
	
	private GameObject _PrefabZombieDeadSmall;

	private GameObject _PrefabZombieDeadSnowMonster;
	private GameObject _prefabZombieDeadHalloweenPumpkin;
	private GameObject _prefabZombieDeadHalloweenGhost;
	private GameObject _prefabZombieDeadHalloweenClown;

	private GameObject _PrefabZombieDieSound;

	private GameObject _PrefabSummon;
	
	private GameObject _PrefabMetalChip;

	private GameObject _PrefabLiquid;

	private GameObject _PrefabWineBottleBroken;
	
	private GameObject _PrefabWineBottleRotate;

	private GameObject _PrefabMissileFront;

	private GameObject _PrefabMissileSide;
	
	private GameObject _PrefabMissileExplosion;

	private GameObject _PrefabGiftGold;
	
	private GameObject _PrefabGiftBox;

	private GameObject _PrefabSnowMonsterIce;

	private GameObject _PrefabZombieBroken;

	private GameObject _PrefabZombieRewardGold;

	private GameObject _PrefabHeroBeAttack;

	private GameObject _PrefabHeroBeAttackSmoke;

	private GameObject _PrefabZombieAddAttack;

	private GameObject _PrefabZombieSpeedUp;

	private GameObject _PrefabZombieSlowDown;

	private GameObject _PrefabZombieBullet;

	private GameObject _PrefabZombieSoul;
	
	private GameObject _PrefabBlackBatAttackEffect;

	private GameObject _PrefabDragonBall;
	#endregion

	#region ZombiePoolDictionary
	private Dictionary<int, Pool<GameObject>> _zombieDeadPoolDictionary;
	/// <summary>
	/// One Pool&lt;Zombie&gt; per ZombieType, filled only by the Load methods during
	/// InitZombiesPools. They use Dictionary.Add, so loading the same type twice throws
	/// ArgumentException. Asking for a type that was never loaded throws KeyNotFoundException in
	/// CreateZombie and DestroyZombie.
	/// </summary>
	private Dictionary<ZombieType, Pool<Zombie>> _zombiePoolDictionary;
	private Dictionary<ZombieType, Pool<Zombie>> _zombieJPPoolDictionary;
	#endregion

	#region 池

	/// <summary>
	/// Effect pools stay null until their public property is first read. The property then calls
	/// CreatePool and stores the result here, so later reads reuse the same pool.
	/// </summary>
	private Pool<GameObject> _PoolZombieBloodStain;
	
	private Pool <GameObject> _PoolBlood;

	private Pool <GameObject> _PoolDeadNormal;
	
	private Pool <GameObject> _PoolDeadAcidWater;

	private Pool <GameObject> _PoolDeadBeauty;

	private Pool <GameObject> _PoolDeadDragon;
	
	private Pool <GameObject> _PoolDeadFly;
	
	private Pool <GameObject> _PoolDeadSmall;

	private Pool <GameObject> _PoolDeadSnowMonster;
	
	private Pool <GameObject> _PoolDeadHalloweenPumpkin;

	private Pool <GameObject> _PoolDeadHalloweenGhost;

	private Pool <GameObject> _PoolDeadHalloweenClown;

	private Pool <GameObject> _PoolZombieDieSound;

	private Pool <GameObject> _PoolZombieBroken;

	private Pool <GameObject> _PoolBeAttack;

	private Pool <GameObject> _PoolSummon;
	
	private Pool <GameObject> _PoolLiquid;
	
	private Pool <GameObject> _PoolWineBottleBroken;
	
	private Pool <GameObject> _PoolWineBottleRotate;
	
	private Pool <GameObject> _PoolMissileFront;
	
	private Pool <GameObject> _PoolMissileSide;
	
	private Pool <GameObject> _PoolMissileExplosion;

	private Pool <GameObject> _PoolGiftGold;

	private Pool <GameObject> _PoolGiftBox;

	private Pool<GameObject> _PoolSnowMonsterIce;

	private Pool <GameObject> _PoolZombieRewardGold;

	private Pool<GameObject> _PoolHeroBeAttack;

	private Pool <GameObject> _PoolHeroBeAttackSmoke;

	private Pool <GameObject> _PoolZombieAddAttack;

	private Pool <GameObject> _PoolZombieSpeedUp;

	private Pool <GameObject> _PoolZombieSlowDown;

	private Pool <GameObject> _PoolZombieBullet;

	private Pool <GameObject> _PoolZombieSoul;

	private Pool<GameObject> _PoolBlackBatAttackEffect;

	private Pool<GameObject> _PoolDragonBall;

	public int perTime;
	private float _lastTime;

	#endregion

	#region 加载assetBundle
	private AssetBundle zombieBundleUSA,zombieBundleCommon;

	private AssetBundle zombieOtherBundle;

	private AssetBundle shaderBundle;

	private AssetBundle bundle7;
	private AssetBundle bundle3;
	private AssetBundle bundle4;
	private AssetBundle bundle5;
	private AssetBundle bundle6;
	#endregion

	#region assetBundles地址
	/// <summary>
	/// Streaming-assets locations of asset bundle files, built once when the class is first used
	/// because these static initializers read Application.streamingAssetsPath.
	/// </summary>
	private static string LocalShaderUrl = Application.streamingAssetsPath + "/" +"Shaders.unity3d";
	private static string LocalZombieUSA = Application.streamingAssetsPath + "/" +"Zombie/Prefab/Prefabs_USAZombies.unity3d";
	private static string LocalZombieUrl2= Application.streamingAssetsPath + "/" +"Zombie/Prefab/Prefabs_CommonZombies.unity3d";

	private static string LocalZombieOthers = Application.streamingAssetsPath + "/" +"ZombieOthers/Prefab/Prefab_Others.unity3d";

	private static string LoaclZombieTexture1= Application.streamingAssetsPath + "/" +"Zombie/Texture/ZombieTexture_ZombieCommon.unity3d";

	private static string LoaclZombieTexture2 = Application.streamingAssetsPath + "/" +"Zombie/Texture/ZombieTexture_ZombieShield.unity3d";

	private static string LoaclZombieTexture3 = Application.streamingAssetsPath + "/" +"Zombie/Texture/ZombieTexture_ZombieUSA.unity3d";

	private static string LocalZombieOthersTexture1 = Application.streamingAssetsPath + "/" +"ZombieOthers/Texture/Texture_ZombieEffect.unity3d";

	private static string LocalZombieOthersTexture2 = Application.streamingAssetsPath + "/" +"ZombieOthers/Texture/Texture_ZombieOthers.unity3d";
	#endregion

	/// <summary>
	/// Unity calls this when the component is destroyed. Clearing the static reference keeps
	/// instance from returning a destroyed object.
	/// </summary>
	private void OnDestroy()
	{
		_instance = null;
	}
	/// <summary>
	/// Unity calls Reset in the editor when the component is added or reset. If another factory is
	/// already registered, this component removes itself. If none is registered, this one becomes
	/// the instance.
	/// </summary>
	private void Reset()
	{
		if (_instance != null && _instance != this)
		{
			Destroy(this);
		}
		else if (_instance == null)
		{
			_instance = this;
		}
	}

	/// <summary>
	/// Must run before CreateZombie or DestroyZombie, because the zombie pool dictionary is only
	/// created inside the coroutine. StartCoroutine by string finds the method by name, so renaming
	/// InitZombiesPools needs this string changed too. The coroutine runs on this component and
	/// stops if the component's GameObject is disabled or destroyed.
	/// </summary>
	public void Init()
	{
		StartCoroutine("InitZombiesPools");
	}

	#region Init

	/// <summary>
	/// Loads every effect prefab into its field through PrefabAssetManager. The third argument is
	/// false for the Local prefix and true for the External prefix.
	/// </summary>
	private void initPrefabs()
	{
		// Some asset names differ from their fields. ZombieSound fills _PrefabZombieDieSound, and
		// ZombieBeAttacked fills _PrefabZombieBeAttack.
		_PrefabZombieDeadNormal =PrefabAssetManager.Load(zombiePrefabLocalPath+"ZombieDeadNormal",typeof(GameObject),false) as GameObject;
		_PrefabZombieDeadFly = PrefabAssetManager.Load(zombiePrefabLocalPath+"ZombieDeadFly",typeof(GameObject),false) as GameObject;
		_PrefabZombieDeadSmall = PrefabAssetManager.Load(zombiePrefabLocalPath+"ZombieDeadSmall",typeof(GameObject),false) as GameObject;
		_PrefabZombieDieSound = PrefabAssetManager.Load(zombiePrefabLocalPath+"ZombieSound",typeof(GameObject),false) as GameObject;
		_PrefabZombieBeAttack = PrefabAssetManager.Load(zombiePrefabLocalPath+"ZombieBeAttacked",typeof(GameObject),false) as GameObject;

		_PrefabBlood = PrefabAssetManager.Load(zombiePrefabLocalPath+"ZombieBlood",typeof(GameObject),false) as GameObject;
		_PrefabZombieBloodStain = PrefabAssetManager.Load(zombiePrefabLocalPath+"ZombieBloodStain",typeof(GameObject),false) as GameObject;
		_PrefabZombieBroken = PrefabAssetManager.Load(zombiePrefabLocalPath+"ZombieBroken",typeof(GameObject),false) as GameObject;

		// The asset SummonActionSide fills _PrefabSummon, which poolSummonAction and
		// CreateSummonAction use.
		_PrefabSummon = PrefabAssetManager.Load(zombiePrefabLocalPath+"SummonActionSide",typeof(GameObject),false) as GameObject;
		_PrefabMetalChip = PrefabAssetManager.Load(zombiePrefabLocalPath+"MetalChip",typeof(GameObject),false) as GameObject;
		_PrefabGiftBox = PrefabAssetManager.Load(zombiePrefabLocalPath+"GiftBox",typeof(GameObject),false) as GameObject;
		_PrefabGiftGold = PrefabAssetManager.Load(zombiePrefabLocalPath+"GiftGold",typeof(GameObject),false) as GameObject;

		_PrefabZombieSoul =PrefabAssetManager.Load(zombiePrefabLocalPath+"ZombieSoul",typeof(GameObject),false) as GameObject;

		_PrefabHeroBeAttack = PrefabAssetManager.Load(zombiePrefabLocalPath+"HeroBeAttack",typeof(GameObject),false) as GameObject;
		_PrefabHeroBeAttackSmoke = PrefabAssetManager.Load(zombiePrefabLocalPath+"HeroBeAttackSmoke",typeof(GameObject),false) as GameObject;

		_PrefabZombieAddAttack = PrefabAssetManager.Load(zombiePrefabLocalPath+"ZombieAddAttack",typeof(GameObject),false) as GameObject;

		_PrefabZombieSpeedUp = PrefabAssetManager.Load(zombiePrefabLocalPath+"ZombieSpeedUp",typeof(GameObject),false) as GameObject;
		_PrefabZombieSlowDown = PrefabAssetManager.Load(zombiePrefabLocalPath+"ZombieSlowDown",typeof(GameObject),false) as GameObject;

		_PrefabZombieBullet = PrefabAssetManager.Load(zombiePrefabLocalPath+"ZombieBullet",typeof(GameObject),false) as GameObject;
		_PrefabBlackBatAttackEffect = PrefabAssetManager.Load(zombiePrefabLocalPath+"BlackBatAttackEffect",typeof(GameObject),false) as GameObject;

		_prefabZombieDeadHalloweenClown=PrefabAssetManager.Load(zombiePrefabLocalPath+"ZombieDeadHalloweenClown",typeof(GameObject),false) as GameObject;
		_prefabZombieDeadHalloweenGhost=PrefabAssetManager.Load(zombiePrefabLocalPath+"ZombieDeadHalloweenGhost",typeof(GameObject),false) as GameObject;
		_prefabZombieDeadHalloweenPumpkin=PrefabAssetManager.Load(zombiePrefabLocalPath+"ZombieDeadHalloweenPumpkin",typeof(GameObject),false) as GameObject;
		// Below series 2 these External prefab fields stay null. The acid water, beauty, dragon,
		// snow monster, liquid, wine bottle, missile, ice, reward gold and dragon ball effects
		// depend on them.
		if (MissionData.currentSeries >= 2)
		{
			_PrefabZombieDeadAcidWater = PrefabAssetManager.Load(zombiePrefabExteanalPath + "ZombieDeadAcidWater", typeof(GameObject),true) as GameObject;
			
			_PrefabZombieDeadBeauty = PrefabAssetManager.Load(zombiePrefabExteanalPath + "ZombieDeadBeauty", typeof(GameObject),true) as GameObject;

			_PrefabZombieDeadDragon = PrefabAssetManager.Load(zombiePrefabExteanalPath + "ZombieDeadDragon", typeof(GameObject),true) as GameObject;

			_PrefabZombieDeadSnowMonster = PrefabAssetManager.Load(zombiePrefabExteanalPath + "ZombieDeadSnowMonster", typeof(GameObject),true) as GameObject;
			
			_PrefabLiquid = PrefabAssetManager.Load(zombiePrefabExteanalPath + "ZombieLiquid", typeof(GameObject),true) as GameObject;
			
			_PrefabWineBottleBroken = PrefabAssetManager.Load(zombiePrefabExteanalPath + "WineBottleBroken", typeof(GameObject),true) as GameObject;
			
			_PrefabWineBottleRotate = PrefabAssetManager.Load(zombiePrefabExteanalPath + "WineBottleRotate", typeof(GameObject),true) as GameObject;
			
			_PrefabMissileFront = PrefabAssetManager.Load(zombiePrefabExteanalPath + "ZombieMissileFront", typeof(GameObject),true) as GameObject;
			
			_PrefabMissileSide = PrefabAssetManager.Load(zombiePrefabExteanalPath + "ZombieMissileSide", typeof(GameObject),true) as GameObject;
			
			_PrefabMissileExplosion = PrefabAssetManager.Load(zombiePrefabExteanalPath + "ZombieMissileExplosion", typeof(GameObject),true) as GameObject;
			
			_PrefabSnowMonsterIce = PrefabAssetManager.Load(zombiePrefabExteanalPath + "SnowMonsterIce", typeof(GameObject),true) as GameObject;
			
			// The asset is named ZombieRewardCoins but fills _PrefabZombieRewardGold, used by
			// poolZombieRewardGold.
			_PrefabZombieRewardGold = PrefabAssetManager.Load(zombiePrefabExteanalPath + "ZombieRewardCoins", typeof(GameObject),true) as GameObject;
			
			_PrefabDragonBall = PrefabAssetManager.Load(zombiePrefabExteanalPath + "DragonBall", typeof(GameObject),true) as GameObject;
			
		}
	}

	/// <summary>
	/// Creates the zombie pool dictionaries, loads effect prefabs, then loads zombie types region
	/// by region. Each Load call builds that type's pool at once through CreateZombiePool, so any
	/// prefill happens here rather than on the first CreateZombie.
	/// </summary>
	private IEnumerator InitZombiesPools()
	{
		_zombiePoolDictionary = new Dictionary<ZombieType, Pool<Zombie>>();
		_zombieJPPoolDictionary = new Dictionary<ZombieType, Pool<Zombie>>();
		// Yielding a plain value makes Unity resume the coroutine on the next frame. Prefab and
		// pool loading therefore runs one frame after Init, not inside the caller's frame.
		yield return true;
		initPrefabs();

		// USA and Halloween types are loaded in every series. The other regions depend on the
		// currentSeries checks below.
		LoadZombieUSA(ZombieType.Bat_1019);
		LoadZombieUSA(ZombieType.Destructive_1009);
		LoadZombieUSA(ZombieType.Fly_1017);
		LoadZombieUSA(ZombieType.FlyHeavy_1018);
		LoadZombieUSA(ZombieType.HalfBody_1005);
		LoadZombieUSA(ZombieType.Metal_1016);
		LoadZombieUSA(ZombieType.Miner_1022);
		LoadZombieUSA(ZombieType.Normal_0_1001);
		LoadZombieUSA(ZombieType.Normal_1_1002);
		LoadZombieUSA(ZombieType.Normal_2_1003);
		LoadZombieUSA(ZombieType.Normal_3_1004);
		LoadZombieUSA(ZombieType.Pirate_1030);
		LoadZombieUSA(ZombieType.Remote_1_1006);
		LoadZombieUSA(ZombieType.Remote_2_1007);
		LoadZombieUSA(ZombieType.Remote_3_1008);
		LoadZombieUSA(ZombieType.SelfDestruct_1013);
		LoadZombieUSA(ZombieType.Small_1015);
		LoadZombieUSA(ZombieType.Summon_1014);
		LoadZombieUSA(ZombieType.Witch_1012);
		LoadZombieUSA(ZombieType.WithShielded_1010);
		LoadZombieUSA(ZombieType.Cowboy_1027);
		LoadZombieUSA(ZombieType.Matador_1034);
		LoadZombieUSA(ZombieType.Cattle_1035);
		LoadZombieUSA(ZombieType.Dog_1021);
		LoadZombieUSA(ZombieType.Bat_1039);

		LoadZombieHalloween(ZombieType.Halloween_pumpkin_1041);
		LoadZombieHalloween(ZombieType.Halloween_ghost_1042);
		LoadZombieHalloween(ZombieType.Halloween_clown_1043);

		// The thresholds nest as 2, 100, 200. For example, currentSeries 150 loads USA, Halloween,
		// Russia, Common and Middle East types but not Japan, while 200 or more loads all of them.
		if (MissionData.currentSeries >= 200)
		{
			LoadZombieJapan(ZombieType.Dodge_1025);
			LoadZombieJapan(ZombieType.JP_Fly_heavy_1009);
			LoadZombieJapan(ZombieType.JP_Fly_small_1008);
			LoadZombieJapan(ZombieType.JP_Normal_1006);
			LoadZombieJapan(ZombieType.JP_Normal_1001);
			LoadZombieJapan(ZombieType.JP_Normal_1002);
			LoadZombieJapan(ZombieType.JP_Normal_1003);
			LoadZombieJapan(ZombieType.JP_Normal_1004);
			LoadZombieJapan(ZombieType.JP_Normal_1005);
			LoadZombieJapan(ZombieType.JP_Normal_1007);
			LoadZombieJapan(ZombieType.JP_Remote_1_1010);
			LoadZombieJapan(ZombieType.JP_Remote_2_1011);
		}

		if (MissionData.currentSeries >= 2)
		{
			LoadZombieRussia(ZombieType.SnowMonster_1031);
			LoadZombieRussia(ZombieType.WineBottle_1029);
			LoadZombieRussia(ZombieType.RU_Fly_heavy_1007);
			LoadZombieRussia(ZombieType.RU_Fly_small_1006);
			LoadZombieRussia(ZombieType.RU_Normal_1001);
			LoadZombieRussia(ZombieType.RU_Normal_1002);
			LoadZombieRussia(ZombieType.RU_Normal_1003);
			LoadZombieRussia(ZombieType.RU_Normal_1004);
			LoadZombieRussia(ZombieType.RU_Normal_1005);
			LoadZombieRussia(ZombieType.RU_remote_1_1008);
			LoadZombieRussia(ZombieType.RU_remote_2_1009);

			LoadZombieCommon(ZombieType.Orangutan_1038);
			LoadZombieCommon(ZombieType.Dragon_1040);
			LoadZombieCommon(ZombieType.Gemini_1032);
			LoadZombieCommon(ZombieType.Gemini_1037);
			LoadZombieCommon(ZombieType.AcidWater_1023);
			LoadZombieCommon(ZombieType.Bazooka_1033);
			LoadZombieCommon(ZombieType.Beauty_1011);
			LoadZombieCommon(ZombieType.Reward_unit_1020);
			LoadZombieCommon(ZombieType.CommonPeople_1024);
			LoadZombieCommon(ZombieType.Crystal_1026);
			LoadZombieCommon(ZombieType.SmallRebot_1036);
		}

		if (MissionData.currentSeries >= 100)
		{
			LoadZombieMiddleEast(ZombieType.Fossiloil_1028);
			LoadZombieMiddleEast(ZombieType.ME_Normal_1001);
			LoadZombieMiddleEast(ZombieType.ME_Normal_1002);
			LoadZombieMiddleEast(ZombieType.ME_Normal_1003);
			LoadZombieMiddleEast(ZombieType.ME_Normal_1004);
			LoadZombieMiddleEast(ZombieType.ME_Normal_1005);
			LoadZombieMiddleEast(ZombieType.ME_Normal_1006);
		}
	}
	#region Zombie
	/// <summary>
	/// Forwards to LoadZombieUSA, so it uses the USA resource path.
	/// </summary>
	private void LoadZombie(ZombieType type)
	{
		LoadZombieUSA(type);
	}

	/// <summary>
	/// The resource path is the prefix plus the enum name. For example, ZombieType.Bat_1019 loads
	/// "Local/Zombie/USA/Bat_1019".
	/// </summary>
	private void LoadZombieUSA(ZombieType type)
	{
		GameObject prefab = PrefabAssetManager.Load("Local/Zombie/USA/" + type.ToString(), typeof(GameObject),false) as GameObject;
		_zombiePoolDictionary.Add(type,CreateZombiePool(prefab,type));
	}

	private void LoadZombieCommon(ZombieType type)
	{
		// Common and Russia types come from External resource paths with the third argument true,
		// matching the External effect prefabs in initPrefabs.
		GameObject prefab=PrefabAssetManager.Load("External/Zombies/Common/"+type.ToString(),typeof(GameObject),true)as GameObject;
		_zombiePoolDictionary.Add(type,CreateZombiePool(prefab,type));
	}
	
	private void LoadZombieRussia(ZombieType type)
	{
		GameObject prefab=PrefabAssetManager.Load("External/Zombies/Russia/"+type.ToString(),typeof(GameObject),true)as GameObject;
		_zombiePoolDictionary.Add(type,CreateZombiePool(prefab,type));
	}

	private void LoadZombieJapan(ZombieType type)
	{
		// Japan and Middle East types are loaded by enum name from the zombieBundleUSA asset
		// bundle field rather than through PrefabAssetManager. That bundle must be loaded before
		// InitZombiesPools reaches series 100 or 200.
		GameObject prefab = zombieBundleUSA.Load(type.ToString(),typeof(GameObject)) as GameObject;
		_zombiePoolDictionary.Add(type,CreateZombiePool(prefab,type));
	}
	private void LoadZombieMiddleEast(ZombieType type)
	{
		GameObject prefab = zombieBundleUSA.Load(type.ToString(),typeof(GameObject)) as GameObject;
		_zombiePoolDictionary.Add(type,CreateZombiePool(prefab,type));
	}

	private void LoadZombieHalloween(ZombieType type)
	{
		GameObject prefab = PrefabAssetManager.Load("Local/Zombie/Halloween/" + type.ToString(), typeof(GameObject),false) as GameObject;
		_zombiePoolDictionary.Add(type,CreateZombiePool(prefab,type));
	}

	#endregion
	
	/// <summary>
	/// Builds a pool for one zombie type. Its factory clones the prefab, and its callbacks switch
	/// the clone's GameObject on and off. It is prefilled with up to 20 free zombies, depending on
	/// the current level's type list and on whether the type is one of the four Normal types.
	/// </summary>
	public Pool<Zombie> CreateZombiePool(GameObject zombiePrefab,ZombieType type)
	{
		Pool<Zombie> pool = new Pool<Zombie>(()=>
		                                     {
			// Returns the clone's Zombie component. A prefab without that component yields null
			// from GetComponent.
			GameObject zombieObject=(GameObject)Instantiate(zombiePrefab);
			return zombieObject.GetComponent<Zombie>();
		});
		
		// On free, the GameObject is deactivated before Zombie.Destroy runs. That is the zombie's
		// own method, not UnityEngine.Object.Destroy, so the object stays available for reuse.
		pool.WhenFree=(Zombie zombie)=>
		{
			zombie.gameObject.SetActive(false);
			zombie.Destroy();
		};
		pool.WhenBusy=(Zombie zombie)=>
		{
			zombie.gameObject.SetActive(true);
		};
		// ZombieData.zombieTypesInLevelList is read at the entry for GameGlobal.currentTaskID.
		// That entry must exist whenever the list is non-null, and level data must be set before
		// Init for this prefill to match the level.
		if(ZombieData.zombieTypesInLevelList!=null)
		{
			List<ZombieType> zombieTypes=ZombieData.zombieTypesInLevelList[GameGlobal.currentTaskID];
			for(int i=0;i<zombieTypes.Count;i++)
			{
				if (zombieTypes[i] == type)
				{
					// The break limits this branch to one prefill of 10, even if the type appears
					// several times in the level list.
					pool.IncreaseFreeElement(10);
					break;
				}
			}
		}
		// The four Normal types get another 10 regardless of level. For example, Normal_1_1002
		// listed in the current task starts with 20 free zombies, unlisted it gets 10, and an
		// unlisted non-Normal type gets none.
		if (type == ZombieType.Normal_0_1001 || type == ZombieType.Normal_2_1003 || type == ZombieType.Normal_1_1002 || type == ZombieType.Normal_3_1004)
		{
			pool.IncreaseFreeElement(10);
		}
		return pool;
	}
	/// <summary>
	/// Takes a free zombie of the given type and initialises it from
	/// ZombieData.zombiePorperties[zombieID]. In endless missions it then adjusts the zombie with
	/// ZombieEndlessMode.waveCorrectedvalue.
	/// </summary>
	public Zombie CreateZombie(ZombieType type,string zombieID)
	{
		// Throws KeyNotFoundException for a type the current series did not load, such as a Japan
		// type when currentSeries is below 200.
		Zombie zombieClone = _zombiePoolDictionary[type].GetFreeElement();
		zombieClone.Init(ZombieData.zombiePorperties[zombieID]);
		// The base properties are applied first, so ChangeProperty receives the same property
		// entry together with the wave correction.
		if(ZombieSystemManager.instance.missionType==MissionType.EndlessMission)
		{
			zombieClone.ChangeProperty(ZombieEndlessMode.waveCorrectedvalue,ZombieData.zombiePorperties[zombieID]);
		}
		return zombieClone;
	}
	/// <summary>
	/// zombieType must be the type the zombie was created with, because the zombie is freed into
	/// that type's pool. It is removed from ZombieSystemManager's zombieList and targetIndexDic
	/// first, so the manager stops tracking it before the pool deactivates it.
	/// </summary>
	public void DestroyZombie(ZombieType zombieType,Zombie zombie)
	{
		ZombieSystemManager.instance.zombieList.Remove(zombie);
		ZombieSystemManager.instance.targetIndexDic.Remove(zombie);
		_zombiePoolDictionary[zombieType].FreeElement(zombie);
	}

	#endregion

	#region 产出物件

	/// <summary>
	/// Each effect property follows one pattern. CreatePool builds the pool only when the field is
	/// null, and the result is written back, so the first read creates it and later reads return
	/// the cached pool.
	/// </summary>
	public Pool <GameObject> poolBloodStain
	{
		get
		{
			_PoolZombieBloodStain = CreatePool(_PoolZombieBloodStain, _PrefabZombieBloodStain);
			
			return _PoolZombieBloodStain;
		}
	}
	
	public Pool <GameObject> poolBlood
	{
		get
		{
			_PoolBlood = CreatePool(_PoolBlood, _PrefabBlood);

			return _PoolBlood;
		}
	}

	public Pool <GameObject> poolLiquid
	{
		get
		{
			_PoolLiquid = CreatePool(_PoolLiquid, _PrefabLiquid);

			return _PoolLiquid;
		}
	}

	public Pool <GameObject> poolWineBottleBroken
	{
		get
		{
			_PoolWineBottleBroken = CreatePool(_PoolWineBottleBroken, _PrefabWineBottleBroken);

			return _PoolWineBottleBroken;
		}
	}
	
	public Pool <GameObject> poolWineBottleRotate
	{
		get
		{
			_PoolWineBottleRotate = CreatePool(_PoolWineBottleRotate, _PrefabWineBottleRotate);

			return _PoolWineBottleRotate;
		}
	}

	public Pool <GameObject> poolMissileFront
	{
		get
		{
			_PoolMissileFront = CreatePool(_PoolMissileFront, _PrefabMissileFront);
			
			return _PoolMissileFront;
		}
	}

	public Pool <GameObject> poolMissileSide
	{
		get
		{
			_PoolMissileSide = CreatePool(_PoolMissileSide, _PrefabMissileSide);
			
			return _PoolMissileSide;
		}
	}
	
	public Pool <GameObject> poolMissileExplosion
	{
		get
		{
			_PoolMissileExplosion = CreatePool(_PoolMissileExplosion, _PrefabMissileExplosion);

			return _PoolMissileExplosion;
		}
	}

	public Pool <GameObject> poolGiftBox
	{
		get
		{
			_PoolGiftBox = CreatePool(_PoolGiftBox, _PrefabGiftBox);
			
			return CreatePool(_PoolGiftBox, _PrefabGiftBox);
		}
	}
	public Pool<GameObject> poolSnowMonsterIce
	{
		get
		{
			_PoolSnowMonsterIce = CreatePool(_PoolSnowMonsterIce, _PrefabSnowMonsterIce);

			return _PoolSnowMonsterIce;
		}
	}
	
	public Pool <GameObject> poolGiftGold
	{
		get
		{
			_PoolGiftGold = CreatePool(_PoolGiftGold, _PrefabGiftGold);
			
			return _PoolGiftGold;
		}
	}

	public Pool <GameObject> poolDeadNormal
	{
		get
		{
			// The only effect pool created with a count, so the normal death effect starts with 10
			// free objects when first built.
			_PoolDeadNormal = CreatePool(_PoolDeadNormal, _PrefabZombieDeadNormal, 10);

			return _PoolDeadNormal;
		}
	}
	
	public Pool <GameObject> poolDeadAcidWater
	{
		get
		{
			// Uses a prefab loaded only when currentSeries is at least 2, as do the beauty,
			// dragon, snow monster, liquid, wine bottle, missile, ice, reward gold and dragon ball
			// pools.
			_PoolDeadAcidWater = CreatePool(_PoolDeadAcidWater, _PrefabZombieDeadAcidWater);			

			return _PoolDeadAcidWater;
		}
	}

	public Pool <GameObject> poolDeadBeauty
	{
		get
		{
			_PoolDeadBeauty = CreatePool(_PoolDeadBeauty, _PrefabZombieDeadBeauty);

			return _PoolDeadBeauty;
		}
	}

	public Pool <GameObject> poolDeadDragon
	{
		get
		{
			_PoolDeadDragon = CreatePool(_PoolDeadDragon, _PrefabZombieDeadDragon);
			
			return _PoolDeadDragon;
		}
	}

	public Pool <GameObject> poolDeadFly
	{
		get
		{
			_PoolDeadFly = CreatePool(_PoolDeadFly, _PrefabZombieDeadFly);

			return _PoolDeadFly;
		}
	}

	public Pool <GameObject> poolDeadSmall
	{
		get
		{
			_PoolDeadSmall = CreatePool(_PoolDeadSmall, _PrefabZombieDeadSmall);
			
			return _PoolDeadSmall;
		}
	}

	public Pool <GameObject> poolDeadSnowMonster
	{
		get
		{
			_PoolDeadSnowMonster = CreatePool(_PoolDeadSnowMonster, _PrefabZombieDeadSnowMonster);
			
			return _PoolDeadSnowMonster;
		}
	}
	public Pool <GameObject> poolDeadHalloweenPumpkin
	{
		get
		{
			// Halloween death prefabs load from the Local prefix in every series, unlike the other
			// special death effects.
			_PoolDeadHalloweenPumpkin = CreatePool(_PoolDeadHalloweenPumpkin, _prefabZombieDeadHalloweenPumpkin);
			
			return _PoolDeadHalloweenPumpkin;
		}
	}
	public Pool <GameObject> poolDeadHalloweenGhost
	{
		get
		{
			_PoolDeadHalloweenGhost = CreatePool(_PoolDeadHalloweenGhost, _prefabZombieDeadHalloweenGhost);
			
			return _PoolDeadHalloweenGhost;
		}
	}
	public Pool <GameObject> poolDeadHalloweenClown
	{
		get
		{
			_PoolDeadHalloweenClown = CreatePool(_PoolDeadHalloweenClown, _prefabZombieDeadHalloweenClown);
			
			return _PoolDeadHalloweenClown;
		}
	}

	public Pool <GameObject> poolZombieDieSound
	{
		get
		{
			_PoolZombieDieSound = CreatePool(_PoolZombieDieSound, _PrefabZombieDieSound);
			
			return _PoolZombieDieSound;
		}
	}

	public Pool <GameObject> poolZombieBroken
	{
		get
		{
			_PoolZombieBroken = CreatePool(_PoolZombieBroken, _PrefabZombieBroken);
			
			return _PoolZombieBroken;
		}
	}

	public Pool<GameObject> poolSummonAction
	{
		get
		{
			_PoolSummon= CreatePool(_PoolSummon, _PrefabSummon);
			
			return _PoolSummon;
		}
	}

	public Pool<GameObject> poolBeAttack
	{
		get
		{
			_PoolBeAttack= CreatePool(_PoolBeAttack, _PrefabZombieBeAttack);
			
			return _PoolBeAttack;
		}
	}

	public Pool <GameObject> poolZombieRewardGold
	{
		get
		{
			_PoolZombieRewardGold = CreatePool(_PoolZombieRewardGold, _PrefabZombieRewardGold);
			
			return _PoolZombieRewardGold;
		}
	}

	public Pool <GameObject> poolHeroBeAttack
	{
		get
		{
			_PoolHeroBeAttack= CreatePool(_PoolHeroBeAttack, _PrefabHeroBeAttack);
			
			return _PoolHeroBeAttack;
		}
	}
	public Pool <GameObject> poolHeroBeAttackSmoke
	{
		get
		{
			_PoolHeroBeAttackSmoke = CreatePool(_PoolHeroBeAttackSmoke, _PrefabHeroBeAttackSmoke);

			return _PoolHeroBeAttackSmoke;
		}
	}


	public Pool <GameObject> poolZombieAddAttack
	{
		get
		{
			_PoolZombieAddAttack = CreatePool(_PoolZombieAddAttack, _PrefabZombieAddAttack);
			
			return _PoolZombieAddAttack;
		}
	}


	public Pool <GameObject> poolZombieSpeedUp
	{
		get
		{
			_PoolZombieSpeedUp = CreatePool(_PoolZombieSpeedUp, _PrefabZombieSpeedUp);
			
			return _PoolZombieSpeedUp;
		}
	}

	public Pool <GameObject> poolZombieSlowDown
	{
		get
		{
			_PoolZombieSlowDown = CreatePool(_PoolZombieSlowDown, _PrefabZombieSlowDown);

			return _PoolZombieSlowDown;
		}
	}

	public Pool <GameObject> poolZombieBullet
	{
		get
		{
			_PoolZombieBullet = CreatePool(_PoolZombieBullet, _PrefabZombieBullet);
			
			return _PoolZombieBullet;
		}
	}

	public Pool <GameObject> poolZombieSoul
	{
		get
		{
			_PoolZombieSoul = CreatePool(_PoolZombieSoul, _PrefabZombieSoul);
			
			return _PoolZombieSoul;
		}
	}

	public Pool <GameObject> poolBlackBatAttackEffect
	{
		get
		{
			_PoolBlackBatAttackEffect = CreatePool(_PoolBlackBatAttackEffect, _PrefabBlackBatAttackEffect);
			
			return _PoolBlackBatAttackEffect;
		}
	}

	public Pool <GameObject> poolDragonBall
	{
		get
		{
			_PoolDragonBall = CreatePool(_PoolDragonBall, _PrefabDragonBall);
			
			return _PoolDragonBall;
		}
	}
	
	/// <summary>
	/// Each Create method reads the pool through its property, so the first call also builds the
	/// pool.
	/// </summary>
	public GameObject CreateBloodStain()
	{
		return poolBloodStain.GetFreeElement();
	}

	public GameObject CreateDeadNormal()
	{
		return poolDeadNormal.GetFreeElement();
	}
	
	public GameObject CreateDeadAcidWater()
	{
		return poolDeadAcidWater.GetFreeElement();
	}

	public GameObject CreateDeadBeauty()
	{
		return poolDeadBeauty.GetFreeElement();
	}

	public GameObject CreateDeadDragon()
	{
		return poolDeadDragon.GetFreeElement();
	}

	public GameObject CreateDeadFly()
	{
		return poolDeadFly.GetFreeElement();
	}
	
	public GameObject CreateDeadSmall()
	{
		return poolDeadSmall.GetFreeElement();
	}

	public GameObject CreateDeadSnowMonster()
	{
		return poolDeadSnowMonster.GetFreeElement();
	}
	
	public GameObject CreateDeadHalloweenPumpkin()
	{
		return poolDeadHalloweenPumpkin.GetFreeElement();
	}
	public GameObject CreateDeadHalloweenClown()
	{
		return poolDeadHalloweenClown.GetFreeElement();
	}
	public GameObject CreateDeadHalloweenGhost()
	{
		return poolDeadHalloweenGhost.GetFreeElement();
	}

	public GameObject CreateZombieDieSound()
	{
		return poolZombieDieSound.GetFreeElement();
	}
	
	public GameObject CreateGiftGold()
	{
		return poolGiftGold.GetFreeElement();
	}
	
	public GameObject CreateGiftBox()
	{
		return poolGiftBox.GetFreeElement();
	}

	public GameObject CreateBlood()
	{
		return poolBlood.GetFreeElement();
	}

	public GameObject CreateZombieBroken()
	{
		return poolZombieBroken.GetFreeElement();
	}
	
	public GameObject CreateZombieLiquid()
	{
		return poolLiquid.GetFreeElement();
	}
	
	public GameObject CreateWineBottleBroken()
	{
		return poolWineBottleBroken.GetFreeElement();
	}
	
	public GameObject CreateWineBottleRotate()
	{
		return poolWineBottleRotate.GetFreeElement();
	}

	public GameObject CreateMissileFront()
	{
		return poolMissileFront.GetFreeElement();
	}

	public GameObject CreateMissileSide()
	{
		return poolMissileSide.GetFreeElement();
	}

	public GameObject CreateMissileExplosion()
	{
		return poolMissileExplosion.GetFreeElement();
	}

	public GameObject CreateBeAttack()
	{
		return poolBeAttack.GetFreeElement();
	}

	public GameObject CreateSummonAction()
	{
		return poolSummonAction.GetFreeElement();
	}

	/// <summary>
	/// Metal chips are not pooled. Each call instantiates a new clone, and this class has no
	/// matching method to take it back.
	/// </summary>
	public GameObject CreateMetalChip()
	{
		return Instantiate(_PrefabMetalChip) as GameObject;
	}

	public GameObject CreateSnowMonsterIce()
	{
		return poolSnowMonsterIce.GetFreeElement();
	}

	public GameObject CreateZombieRewardGold()
	{
		return poolZombieRewardGold.GetFreeElement();
	}

	public GameObject CreateHeroBeAttack()
	{
		return poolHeroBeAttack.GetFreeElement();
	}
	public GameObject CreateHeroBeAttackSmoke()
	{
		return poolHeroBeAttackSmoke.GetFreeElement();
	}

	public GameObject CreateZombieAddAttack()
	{
		return poolZombieAddAttack.GetFreeElement();
	}

	public GameObject CreateZombieSpeedUp()
	{
		return poolZombieSpeedUp.GetFreeElement();
	}

	public GameObject CreateZombieSlowDown()
	{
		return poolZombieSlowDown.GetFreeElement();
	}

	public GameObject CreateZombieBullet()
	{
		return poolZombieBullet.GetFreeElement();
	}

	public GameObject CreateZombieSoul()
	{
		return poolZombieSoul.GetFreeElement();
	}

	public GameObject CreateBlackBatAttackEffect()
	{
		return poolBlackBatAttackEffect.GetFreeElement();
	}

	public GameObject CreateDragonBall()
	{
		return poolDragonBall.GetFreeElement();
	}

	public void DestroyBloodStain(GameObject gObject)
	{
		// Reads the field directly rather than through poolBloodStain, so the pool exists only
		// after CreateBloodStain or poolBloodStain has run.
		_PoolZombieBloodStain.FreeElement(gObject);
	}

	public void DestroyBlood(GameObject gObject)
	{
		// These Destroy methods return the object to its pool through the property. Calling one
		// before its Create method first builds an empty pool.
		poolBlood.FreeElement(gObject);
	}

	public void DestroyZombieBroken(GameObject gObject)
	{
		poolZombieBroken.FreeElement(gObject);
	}

	public void DestroyZombieLiquid(GameObject gObject)
	{
		poolLiquid.FreeElement(gObject);
	}

	public void DestroyWineBottleBroken(GameObject gObject)
	{
		poolWineBottleBroken.FreeElement(gObject);
	}
	
	public void DestroyWineBottleRotate(GameObject gObject)
	{
		poolWineBottleRotate.FreeElement(gObject);
	}

	public void DestroyMissileFront(GameObject gObject)
	{
		poolMissileFront.FreeElement(gObject);
	}

	public void DestroyMissileSide(GameObject gObject)
	{
		poolMissileSide.FreeElement(gObject);
	}

	public void DestroyMissileExplosion(GameObject gObject)
	{
		poolMissileExplosion.FreeElement(gObject);
	}
	
	public void DestroyGiftBox(GameObject gObject)
	{
		poolGiftBox.FreeElement(gObject);
	}
	
	public void DestroyGiftGold(GameObject gObject)
	{
		poolGiftGold.FreeElement(gObject);
	}
	
	public void DestroyDeadNormal(GameObject gObject)
	{
		poolDeadNormal.FreeElement(gObject);
	}

	public void DestroyDeadAcidWater(GameObject gObject)
	{
		poolDeadAcidWater.FreeElement(gObject);
	}

	public void DestroyDeadBeauty(GameObject gObject)
	{
		poolDeadBeauty.FreeElement(gObject);
	}

	public void DestroyDeadDragon(GameObject gObject)
	{
		poolDeadDragon.FreeElement(gObject);
	}

	public void DestroyDeadFly(GameObject gObject)
	{
		poolDeadFly.FreeElement(gObject);
	}

	public void DestroyDeadSmall(GameObject gObject)
	{
		poolDeadSmall.FreeElement(gObject);
	}

	public void DestroyDeadSnowMonster(GameObject gObject)
	{
		poolDeadSnowMonster.FreeElement(gObject);
	}
	
	/// <summary>
	/// The Halloween and reward gold release methods are spelled Deatroy. Callers must use that
	/// spelling.
	/// </summary>
	public void DeatroyDeadHalloweenPumpkin(GameObject gObject)
	{
		poolDeadHalloweenPumpkin.FreeElement(gObject);
	}
	public void DeatroyDeadHalloweenGhost(GameObject gObject)
	{
		poolDeadHalloweenGhost.FreeElement(gObject);
	}
	public void DeatroyDeadHalloweenClown(GameObject gObject)
	{
		poolDeadHalloweenClown.FreeElement(gObject);
	}

	public void DestroyZombieDieSound(GameObject gObject)
	{
		poolZombieDieSound.FreeElement(gObject);
	}

	public void DestroySummonAction(GameObject gObject)
	{
		poolSummonAction.FreeElement(gObject);
	}

	public void DestroyBeAttack(GameObject gObject)
	{
		poolBeAttack.FreeElement(gObject);
	}

	public void DestroySnowMonsterIce(GameObject gObject)
	{
		poolSnowMonsterIce.FreeElement(gObject);
	}
	
	public void DeatroyZombieRewardGold(GameObject gObject)
	{
		poolZombieRewardGold.FreeElement(gObject);
	}
	
	public void DestroyHeroBeAttack(GameObject gObject)
	{
		poolHeroBeAttack.FreeElement(gObject);
	}
	public void DestroyHeroBeAttackSmoke(GameObject gObject)
	{
		poolHeroBeAttackSmoke.FreeElement(gObject);
	}

	public void DestroyZombieAddAttack(GameObject gObject)
	{
		poolZombieAddAttack.FreeElement(gObject);
	}

	public void DestroyZombieSpeedUp(GameObject gObject)
	{
		poolZombieSpeedUp.FreeElement(gObject);
	}

	public void DestroyZombieSlowDown(GameObject gObject)
	{
		poolZombieSlowDown.FreeElement(gObject);
	}

	public void DestroyZombieBullet(GameObject gObject)
	{
		poolZombieBullet.FreeElement(gObject);
	}

	public void DestroyZombieSoul(GameObject gObject)
	{
		poolZombieSoul.FreeElement(gObject);
	}

	public void DestroyBlackBatAttackEffect(GameObject gObject)
	{
		poolBlackBatAttackEffect.FreeElement(gObject);
	}

	public void DestroyDragonBall(GameObject gObject)
	{
		poolDragonBall.FreeElement(gObject);
	}

	/// <summary>
	/// Shared builder for all effect pools. A non-null currentPool is returned unchanged, so count
	/// and prefab only matter on the first call. For example, the first read of poolDeadNormal
	/// builds a pool and adds 10 free clones, and later reads add nothing.
	/// </summary>
	private Pool<GameObject> CreatePool(Pool<GameObject> currentPool,GameObject prefab,int count=0)
	{
		if(currentPool==null)
		{
			// The factory captures the prefab passed on this first call. Each new pool element is
			// a fresh Instantiate of it.
			currentPool= new Pool<GameObject>(()=>
			                                  {
				GameObject clone = (GameObject)Instantiate(prefab);
				
				return clone;
				
			});
			
			// Freed clones are deactivated, and busy clones are reactivated. They are never
			// destroyed here, only reused.
			currentPool.WhenFree = (GameObject clone) =>
			{
				clone.SetActive(false);
			};
			
			currentPool.WhenBusy = (GameObject clone) =>
			{
				clone.SetActive(true);
			};
			// The default count of 0 creates the pool without any prefilled clones.
			if(count!=0)
			{
				currentPool.IncreaseFreeElement(count);
			}
		}
		return currentPool;
	}
	#endregion
}
