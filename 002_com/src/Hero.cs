/*
 * Runs the player's turret in a battle: it keeps the shared static life and protection state,
 * builds and switches the four gun slots, and drives hurt, healing and tutorial effects. Awake
 * sets life and subscribes to GamingUIControler events, and Start builds the guns before the
 * tutorial coroutines begin. Damage comes in through the static GetHurt, which only flags a hit.
 * Each Update then reloads the guns, follows GameGlobal.currentGunCategory, plays any pending hurt
 * flash and redraws the blood bar. Several endless coroutines poll life against fractions of
 * lifeMax to switch warning effects on and off. In task 101100 a scripted boss sequence ends the
 * battle and loads the menu.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.lantevan.battle;

public class Hero : MonoBehaviour
{
  public SkillsControler skillsWrapper;
  public GameObject body;
  public GameObject carWrapper;
  
  public GameObject whiteCarWrapper;
  public GameObject goldenCarWrapper;
  public RectMesh leftArm;
  public RectMesh rightArm;

  public Sprite gunStrengthenBar;
  /// <summary>
  /// Static, so GetHurt and the coroutines share one value. Awake overwrites it from the user's hit
  /// points, or with 1000 in task 101100.
  /// </summary>
  public static float lifeMax = 1000;
  public static float life = 100;
  public GameObject[] beAttackedAnimation;

  public GunIconView[] gunsIcon = new GunIconView[4];
  public SpriteAnimation[] beAttackedLight = new SpriteAnimation[6];

  public Gun[] guns = new Gun[4];
  
  /// <summary>
  /// Gun ids indexed by slot. In task 101100 only slot 0 takes its gun from here; the other slots
  /// are left empty.
  /// </summary>
  int[] _superGunId = new int[]{1101,1201,1303,1404};

  public GameObject bodyWrapper;

  public GameObject leg;

  public Sprite bloodBar;
  public GameObject beHurtEffect;

  public ParticleSystem bulletShells;

  public GameObject beamGunAnimation;

  /// <summary>
  /// Index into guns and gunsIcon, equal to the GunCategory value cast to int.
  /// </summary>
  public int gunUsingIndex = 0;

  public Mask blackMask;

  private void Awake ()
  {
    isProtected = false;
    _beAttack = false;


    lifeMax = UserInformation.hitPoint;
    
    // Task 101100 starts with a fixed 1000 life instead of the user's hit points.
    if(GameGlobal.currentTaskID == 101100) 
    {
      DataAnalysis.BeginBattle();
      lifeMax = 1000;
    }
    
    life = lifeMax;

    gunUsingIndex = 0;
    isProtected = false; 

    _t = Time.time;

    StartCoroutine(ShowBeHurtBlood());
    // The copy in index gives each lambda its own slot, so when a light's sequence ends it steps
    // to the next frame and hides that same light.
    for (int i = 0; i < beAttackedLight.Length; i++)
    {
      var index = i;
      beAttackedLight[index].delegateSequenceEnd = (str) =>
      {
        beAttackedLight[index].ToNextFrame();
        beAttackedLight[index].gameObject.SetActive(false);
      };
    }

    // These handlers are removed in OnDestroy. The events are static, so without that they would
    // keep calling into a destroyed hero.
    GamingUIControler.delegateOnShowShell += SetBulletShells;
    GamingUIControler.delegateOnAddResouce += AddResource;
    GamingUIControler.delegateAfterRevive += Revive;
  }

  private void Start ()
  {
    initialGuns();
    StartCoroutine(PlayAnimationBeAttack());
    //<<title
    if(GameGlobal.usingTitle == TitleType.Doctor) 
    {
      StartCoroutine(RecoverLifeCorutine(GameGlobal.usingTitleLevel));
    }
    //<<title
    if(GameGlobal.helpTitle == TitleType.Doctor) 
    {
      StartCoroutine(RecoverLifeCorutine(GameGlobal.helpTitleLevel));
    }
    StartCoroutine(ShowZeroLevelTutorial());

    if(GameGlobal.missionType == MissionType.KeyMission)
    {
      StartCoroutine(ShowTutorial());
      StartCoroutine(ShowTriggerTuto());
    }
  }

  /// <summary>
  /// Fills guns and gunsIcon, gives every created gun a full clip and selects the starting gun. It
  /// must run before anything reads currentGun.
  /// </summary>
  private void initialGuns ()
  {
    // A challenge mission uses the single gun from its task data. Its category picks the slot, and
    // every other slot is hidden and its icon cleared.
    if(GameGlobal.missionType == MissionType.ChanllengeMission)
    {
      try 
      {
        ChallengeTaskItem taskItem = TaskUtils.challengeTaskData[GameGlobal.currentTaskID];
        int gunID = taskItem.gunID;
        int gunCatogory =   Gun.GetGunCategoryByID(gunID);
        gunUsingIndex = gunCatogory;
        for (int i = 0; i < 4; i++)
        {
          if(i != gunCatogory)
          {
            guns[i].gameObject.SetActive(false);
            gunsIcon[i].SetGun(null,false);
          }
        }      


        // A new instance replaces whatever object sat in that slot, and its icon is shown as
        // selected.
        guns[gunCatogory] = CreateGun(gunID);
        gunsIcon[gunCatogory].SetGun(guns[gunCatogory],true);
        
        guns[gunCatogory].energy = guns[gunCatogory].clipSize;

        ChangeGunTo((GunCategory)gunCatogory);
        GameGlobal.currentGunCategory = (GunCategory)gunCatogory;
        GamingUIControler.ChangeGun((GunCategory)gunCatogory);
         
        SetBulletShells(false);

      }
      catch (Exception ex)
      {
        Debug.LogError(ex);
      }

    }
    else
      {
    for (int i = 0; i < 4; i++)
    {
      // Task 101100 gives slot 0 the first super gun and empties the other slots.
      if(GameGlobal.currentTaskID == 101100) 
      {
        if(i == 0)
        {
          guns[i] = CreateGun(_superGunId[i]);
        }
        else
        {
          guns[i] = null;
        }
      }
      else if(UserInformation.gunsUID.Contains(GameGlobal.currentGunsUId[i]))
      {
        var gunID = UserInformation.GetGunIdByUid(GameGlobal.currentGunsUId[i]);

        // In test mode the gun id comes from UserInformation.gunList by uid instead of from
        // GetGunIdByUid.
        if(GameGlobal.isTest)
        {
          gunID = UserInformation.gunList[GameGlobal.currentGunsUId[i]];
        }
        guns[i] = CreateGun(gunID);

      }
      else if(i != 0)
      {
        guns[i] = null;
      }

        gunsIcon[i].SetGun(guns[i],false);
    }


    for (int i = 0; i < guns.Length; i++)
    {
      if(guns[i] != null)
      {
        guns[i].energy = guns[i].clipSize;
      }
    }


    ChangeGunTo(GunCategory.MachineGun);
    GameGlobal.currentGunCategory = GunCategory.MachineGun;
    // The first gun is a gun change too: its meter shows.
    GamingUIControler.ChangeGun(GunCategory.MachineGun);
     SetBulletShells(false);
    }
    
     
    
  }

  /// <summary>
  /// Returns null when no prefab exists for the id. Otherwise the gun is parented to bodyWrapper at
  /// local (0,50,0).
  /// </summary>
  private Gun CreateGun (int gunID)
  {
    UnityEngine.Object cannon = StaticData.GetGunPrefab(gunID);
    if(cannon == null)
    {
      Debug.LogError("Gun not exist:"+ gunID);
      return null;
    }
    GameObject go = (UnityEngine.Object.Instantiate(cannon) as GameObject);
    go.transform.parent = bodyWrapper.transform;
    go.transform.localPosition = new Vector3(0, 50, 0);

    var gun = go.GetComponent<Gun>();

    // Only guns of category 0 or GrenadeGun have their bullet prefab resolved here, using the same
    // gun id.
    if(gun.category == 0 || gun.category == GunCategory.GrenadeGun)
    {
      gun.bulletCreater.GetBulletPrefab(gunID);
    }
    return gun;
  }

  //<<title
  public void StrenthenGun ()
  {
    // Reparents the second strengthen animation to the current gun before the gun's own title
    // coroutine and the countdown bar start.
    skillsWrapper.gunStrengthenAnimation2.transform.parent = currentGun.transform;

    //<<title
    StartCoroutine(currentGun.TitleStrengthenCorutine());

    StartCoroutine(GunStrengthenCorutine());
  }
  
  //<<title
  IEnumerator RecoverLifeCorutine (int titleLevel)
  {
    // Every 3 s this adds data[3,0] + data[3,1]*(titleLevel-1), capped at lifeMax. For
    // example, 20 + 5*(3-1) = 30 per tick.
    while (true)
    {
      if(life < lifeMax)
      {
        //<<title
        life += ConstantData.titlePassiveData[3,0] + ConstantData.titlePassiveData[3,1] * (titleLevel - 1);
        if(life >= lifeMax)
        {
          life = lifeMax;
        }
      }
      yield return new WaitForSeconds(3);
    }
  }

  private void SetBulletShells (bool isVisible)
  {
    // Shells are shown only for a machine gun and only when asked. Any other call hides them.
    if(currentGun.category == GunCategory.MachineGun && isVisible)
    {
      bulletShells.gameObject.SetActive(true);
      return;
    }
    bulletShells.gameObject.SetActive(false);
  }

  /// <summary>
  /// Static so callers need no reference to the hero. The 30% hit sound plays even while protected.
  /// Damage is not clamped, so life can drop below zero, and _beAttack leaves the flash to Update.
  /// </summary>
  public static void GetHurt (float damage)
  {
    float random = UnityEngine.Random.Range(0f, 1f);

    if(random < 0.3f && !GameFlag.isGameOver)
    {
      SoundManager.GetInstance().Play("hit_hero", 0.5f);
    }
    if(isProtected)
    {
      return;
    }
    life -= damage;
    _beAttack = true;
  }



  /// <summary>
  /// Runs on the delegateAfterRevive event: it resumes time, opens protection and restores life,
  /// the bar and the current gun's energy.
  /// </summary>
  public void Revive ()
  {
    GameGlobal.SetTimeScale(true);
    skillsWrapper.ProtectOpen();
    life = lifeMax;
    bloodBar.meshWrapper.Part = new Rect(0, 0, 1, 1);
    guns[gunUsingIndex].FullEnergy();
  }

  /// <summary>
  /// Stops the old gun first, so the slot it reads must be filled. Only the chosen slot stays
  /// active. The UI gets its energy fraction, for example 15 of a 30 clip gives 0.5.
  /// </summary>
  public void ChangeGunTo (GunCategory category)
  {
    gunStrengthenBar.gameObject.SetActive(false);
    guns[gunUsingIndex].StopFire();

    gunUsingIndex = (int)category;

    for (int i = 0; i < 4; i++)
    {
      if(guns[i] != null)
      {
        Gun gun = guns[i];
        gun.gameObject.SetActive(i == gunUsingIndex);
        
        if(i == gunUsingIndex)
        {
          GamingUIControler.ShowGunEnergy(category,gun.energy / gun.clipSize,gun.reloadRate);
        }
      }
    }

  }

  //<<title
  private bool _hasChangedGun;

  IEnumerator GunStrengthenCorutine ()
  {
    gunStrengthenBar.gameObject.SetActive(true);
    gunStrengthenBar.transform.localPosition = new Vector3(0,60,-3);
    //<<title
    float time = ConstantData.titleInitiativeData[0,0] + (GameGlobal.helpTitleLevel - 1) * ConstantData.titleInitiativeData[0,1];
    float leftTime = time;
    
    while (leftTime > 0)
    {
      gunStrengthenBar.meshWrapper.Part = new Rect(0, 0, leftTime / time,1);
      leftTime -= 0.1f;
      yield return new WaitForSeconds(0.1f);
    }

    gunStrengthenBar.gameObject.SetActive(false);
  }

  /// <summary>
  /// Can be null when the selected slot holds no gun, and callers such as Revive and
  /// SetBulletShells don't check for that.
  /// </summary>
  public Gun currentGun
  {
    get
    {
      return guns[gunUsingIndex];
    }
  }
  IEnumerator BeAttackAnimation ()
  {
    // Random.Range with int bounds excludes 6, so one of the six lights 0 to 5 is shown.
    int index = UnityEngine.Random.Range(0, 6);
    beAttackedLight[index].gameObject.SetActive(true);

    // Below 40% of lifeMax (under 400 of 1000) the turret flashes red; otherwise it flashes white,
    // and both flashes last 0.4 s.
    if(life < 0.4f * lifeMax)
    {
      carWrapper.GetComponent<RectMesh>().Color = Color.red;
      leftArm.Color = Color.red;
      rightArm.Color = Color.red;
      yield return new WaitForSeconds(0.2f);
      leftArm.Color = Color.white;
      rightArm.Color = Color.white;
      carWrapper.GetComponent<RectMesh>().Color = Color.white;
      yield return new WaitForSeconds(0.2f);
    }
    else
    {
      StartCoroutine(PlayWhiteLight());
      carWrapper.GetComponent<RectMesh>().Color = new  Color (1,1,1,0.8f);

      leftArm.GetComponent<RectMesh>().Color = new  Color (1,1,1,0.8f);
      rightArm.GetComponent<RectMesh>().Color = new  Color (1,1,1,0.8f);
  
      yield return new WaitForSeconds(0.2f);
      carWrapper.GetComponent<RectMesh>().Color = new Color (1,1,1,1);

      leftArm.GetComponent<RectMesh>().Color = new Color (1,1,1,1);
      rightArm.GetComponent<RectMesh>().Color = new Color (1,1,1,1);
      yield return new WaitForSeconds(0.2f);
      
    }
  }
  private void AddResource (int amount, ZombieGiftType type)
  {
    if(type == ZombieGiftType.Soul)
    {
      StartCoroutine(PlayGoldenLight());
    }
  }
  public IEnumerator PlayWhiteLight ()
  {
    yield return StartCoroutine(AnimationForCoroutine.RectMeshFadeIn(whiteCarWrapper.transform, 0.1f, 0,1));
    yield return StartCoroutine(AnimationForCoroutine.RectMeshFadeOut(whiteCarWrapper.transform, 0.1f, 1,0));
  }
  public IEnumerator PlayGoldenLight ()
  {
    yield return StartCoroutine(AnimationForCoroutine.RectMeshFadeIn(goldenCarWrapper.transform, 0.1f, 0,1));
    yield return StartCoroutine(AnimationForCoroutine.RectMeshFadeOut(goldenCarWrapper.transform, 0.1f, 1,0));
  }

  /// <summary>
  /// Runs for the whole battle. At or below 30% of lifeMax it plays the hurt sound unless sound is
  /// closed, and pulses the effect between alpha 0.1 and 1 in 0.3 s halves. Above that it stops the
  /// sound and hides the effect.
  /// </summary>
  private IEnumerator ShowBeHurtBlood ()
  {
    while (true)
    {
      if(life <= lifeMax * 0.3f)
      {
        if(!SoundManager._isSoundClose)
        {
          audio.Play();

        }
        beHurtEffect.SetActive(true);
        yield return StartCoroutine(AnimationForCoroutine.RectMeshFadeIn(beHurtEffect.transform, 0.3f, 0.1f, 1));
        yield return StartCoroutine(AnimationForCoroutine.RectMeshFadeOut(beHurtEffect.transform, 0.3f, 1,0.1f));
      }
      else
      {
        audio.Stop();
        beHurtEffect.SetActive(false);
      }

      // Waits one frame before checking again, so the loop never blocks the frame.
      yield return 0;
    }
  }

  /// <summary>
  /// Checked every 0.5 s. With lifeMax 1000, life 700 shows only the first animation and life 500
  /// shows both.
  /// </summary>
  IEnumerator PlayAnimationBeAttack ()
  {
    while (true)
    {
      if(life < lifeMax *  0.8f)
      {
        beAttackedAnimation[0].SetActive(true);
      }
      else
      {
        beAttackedAnimation[0].SetActive(false);
      }

      if(life < lifeMax *  0.6f)
      {
        beAttackedAnimation[1].SetActive(true);
      }
      else
      {
        beAttackedAnimation[1].SetActive(false);
      }
      yield return new WaitForSeconds(0.5f);
    }
  }

  IEnumerator ShowZeroLevelTutorial ()
  {
    // Runs only at tutorial step 1 of task 101100: a commander dialog and a drag hint, then after
    // 5 s a protective cover with argument 5000 and two timed tips.
    if(TutorialsControler.GetCurrentStep() == 1 && GameGlobal.currentTaskID == 101100) 
    {
      TutorialMask.SetPersonFadeIn(true);
      TutorialsControler.ShowBigTutorial(1,PersonType.COMMANDER,() => 
      {
        TutorialMask.SetPersonFadeIn(false);
        GuideMask.GetInstance().ShowDrag(StaticData.textSettings.DRAG_TIPS, new Vector2(-200, 0), new Vector2(200, 0),1);
      },false);
      yield return new WaitForSeconds(5);

      StartCoroutine(skillsWrapper.ProtectiveCover(5000));
      TutorialsControler.ShowSimpleTutorial(1,PersonType.COMMANDER,null,null);
      yield return new WaitForSeconds(6);
      TutorialsControler.ShowSimpleTutorial(1,PersonType.COMMANDER,null,null);
    }
  }

  private bool _hasBossAppear;
  /// <summary>
  /// Update starts this every frame until the boss has attacked. _hasBossAppear is set before the
  /// first yield, so only one run gets past the check.
  /// </summary>
  IEnumerator CheckBossAttack ()
  {
    if(GameFlag.bossHadFirstAttack)
    {
      _hasBossAppear = true;
      yield return new WaitForSeconds(0.3f);
      
        // The cover is started with 0.1, and isProtected is then cleared at once, so the hero can
        // take damage again.
        StartCoroutine(skillsWrapper.ProtectiveCover(0.1f));
        isProtected = false;
        TutorialsControler.ShowSimpleTutorial(1,PersonType.COMMANDER,null,null);
    }
  }

  private bool _lifeWarning = false;
  /// <summary>
  /// Update starts this every frame. _lifeWarning lets the sequence run once, after the boss
  /// appears, with life at or below 30% and tutorial step 1.
  /// </summary>
  IEnumerator CheckZeroLevelLife ()
  {
    if(_hasBossAppear && life <= 0.3f * lifeMax && !_lifeWarning && TutorialsControler.GetCurrentStep() == 1)
    {
      _lifeWarning = true;
      yield return new WaitForSeconds(1.5f);
      currentGun.StopFire();

      TutorialsControler.ShowBigTutorial(1,PersonType.COMMANDER,() => 
      {
        StartCoroutine(CreateExplosions());
      },false);
    }
  }

  /// <summary>
  /// Keeps the hero protected, dims the screen and hides the gun. It sets off 8 rounds of 2
  /// explosions 0.3 s apart, 16 in 2.4 s, at x from -300 to 299 and y from -100 to 199. The boss is
  /// then removed and the tutorial advanced.
  /// </summary>
  private IEnumerator CreateExplosions ()
  {
    isProtected = true;
    blackMask.FadeInAnimation(4,0.7f,1);
    currentGun.gameObject.SetActive(false);
    int count1 = 8;
    for (int i = 0; i < count1; i++)
    {
      int count2 = 2;
      for (int j = 0; j < count2; j++)
      {
        ExplosionPoolManager.instance.CreateExplosion(new Vector3(UnityEngine.Random.Range(-300,300), UnityEngine.Random.Range(-100,200), -100),150);
      }
      yield return new WaitForSeconds(0.3f);
    }

    BossControl.instance.HideBoss();
    SoundManager.GetInstance().Stop();
    yield return new WaitForSeconds(2f);


    TutorialsControler.ShowBigTutorial(1,PersonType.COMMANDER,() => 
    {
      TutorialsControler.NextStep();
      HandleCheckVersion();
    },false);
  }

  private void HandleCheckVersion ()
  {
     // Started by name, so the string has to match the LoadResource method.
     StartCoroutine("LoadResource");
  }


  /// <summary>
  /// Waits for the first asset download, then stores flag 1 under "hadLoadFirstAssets", drops
  /// protection and loads the menu scene.
  /// </summary>
  private IEnumerator LoadResource ()
  {
    yield return AssetDownLoadControl.LoadFirstAssets();
    AssetDownLoadControl.hadLoadFristAssets = 1;
    PlayerPrefs.SetInt("hadLoadFirstAssets",AssetDownLoadControl.hadLoadFristAssets);
    DynamicResources.downloadCallBack = null;
    isProtected = false;
    
    LoadingView.LoadLevelAsync(SceneType.Menu, null);
  }

  private bool _needShowHand;

  /// <summary>
  /// Only started in key missions. At the first skill-unlock level, with the skill not yet
  /// unlocked, the dialog callback stores the unlock and arms the hand hint 40 s later.
  /// </summary>
  IEnumerator ShowTutorial ()
  {
    if(PlayerPrefControler.skillUnlocked == 0 && UserInformation.level == ConstantData.skillUnlockLevel[0])
    {
      TutorialMask.GetInstance().Show(PersonType.COMMANDER, StaticData.textSettings.SKILL_UNLOCK_TIPS, string.Empty,() =>
      {

        PlayerPrefControler.skillUnlocked = 1;
        _needShowHand = true;
        PlayerPrefs.SetInt("skill_unlock",1);
        PlayerPrefs.Save();

      },false);
    }
    yield return new WaitForSeconds(ConstantData.titleInitiativeData[0,2]);
    // The callback pauses time for a small tutorial on skills[3] and resumes it when that closes.
    // Tip 7 below is shown at once, without waiting for either.
    TutorialsControler.ShowBigTutorial(6,PersonType.COMMANDER,() => 
    {
      GameGlobal.SetTimeScale(false);
      TutorialsControler.ShowSmallTutorial(6,PersonType.COMMANDER,skillsWrapper.skills[3].rectangle,() =>
      {
        GameGlobal.SetTimeScale(true);
      },false);
    },false);

    TutorialsControler.ShowSimpleTutorial(7,PersonType.COMMANDER,null,null);


    yield return new WaitForSeconds(40);
    if(_needShowHand && !GameFlag.isGameOver)
    {
      GuideMask.GetInstance().ShowHand(skillsWrapper.skills[0].rectangle,string.Empty);
      yield return new WaitForSeconds(10);
      GuideMask.GetInstance().Hide();
    }
  }


  /// <summary>
  /// Only when level 101202 is both the unlocked and the current task. After 10 s a hand points to
  /// slot 0 if it isn't selected, and 60 s later to slot 1 if that isn't selected.
  /// </summary>
  IEnumerator ShowTriggerTuto ()
  {
    yield return new WaitForSeconds(5);

    if(MissionData.GetUnlockedLevelID() == 101202 && GameGlobal.currentTaskID == 101202)
    {
      GameGlobal.SetTimeScale(false);
      GuideMask.GetInstance().Show(PersonType.COMMANDER,false,gunsIcon[1].rectangle,TutorialsControler.gunChangeTutorial[0],() =>
      {
        GameGlobal.SetTimeScale(true);
        GuideMask.GetInstance().Hide();
        GuideMask.GetInstance().ShowText(PersonType.COMMANDER,TutorialsControler.gunChangeTutorial[1],null,null);
      });

      yield return new WaitForSeconds(10);
      if(gunUsingIndex != 0)
      {
        GuideMask.GetInstance().ShowHand(gunsIcon[0].rectangle, TutorialsControler.gunChangeTutorial[2]);
      }

      yield return new WaitForSeconds(60);

      if(gunUsingIndex != 1)
      {
        GuideMask.GetInstance().ShowHand(gunsIcon[1].rectangle, TutorialsControler.gunChangeTutorial[3]);
      }
  
    }
  }

  /// <summary>
  /// Every non-null gun is reloaded each frame, including the inactive ones.
  /// </summary>
  private void GunsReload()
  {
    for(int i = 0; i < guns.Length; ++i)
    {
      if(guns[i] != null)
      {
        guns[i].Reload();
      }      
    }
  }
  /// <summary>
  /// Time of the last hurt flash check; it limits flashes to one per 0.41 s.
  /// </summary>
  float _t;

  static bool _beAttack;

  public static bool isProtected;

  void Update ()
  {
    GunsReload();
    
    // Changes of GameGlobal.currentGunCategory made elsewhere are picked up here, so the switch
    // takes effect on the next frame.
    if((int)GameGlobal.currentGunCategory != gunUsingIndex)
    {
      ChangeGunTo(GameGlobal.currentGunCategory);
    }
    
    // Hits that land within the 0.41 s window merge into one flash. After a check at t=0.9, hits
    // at 1.0 and 1.2 give a single flash at the first frame past 1.31.
    if(Time.time - _t > 0.41f)
    {
      _t = Time.time;
      if(_beAttack)
      {
        _beAttack = false;
        StartCoroutine(BeAttackAnimation());
      }
    }

    // Bar width is the life fraction; 250 of 1000 gives 0.25.
    bloodBar.meshWrapper.Part = new Rect(0, 0, life / lifeMax, 1);

    if(!_hasBossAppear)
    {
      StartCoroutine(CheckBossAttack());
    }

    StartCoroutine(CheckZeroLevelLife());
  }

  private void OnDestroy ()
  {
    // Resets the static life so the next battle doesn't start with this one's value.
    life = lifeMax;
    GamingUIControler.delegateOnShowShell -= SetBulletShells;
    GamingUIControler.delegateOnAddResouce -= AddResource;
    GamingUIControler.delegateAfterRevive -= Revive;
  }
}
