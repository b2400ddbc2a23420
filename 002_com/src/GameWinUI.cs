/*
 * Runs the victory and reward screen that follows a won battle. VictoryAnimation opens the panel,
 * and a tap on victoryUI starts InitialData, which reports the win to the server. The server reply
 * updates UserInformation, and EventAfterCallBack then shows the first-clear reward window, fills
 * the exp bar, counts coins across, flies material boxes into their slots and plays the level-up
 * popup. EventAfterLevelUp comes last and enables the navigation buttons. The step counts and
 * panels live in private fields that these coroutines share, and UserInformation is changed in
 * place as the server reply arrives.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.lantevan.battle;
using com.lantevan.glactions;
using com.lantevan.offerwall;
using UnityEngine;

public class GameWinUI : BaseMonoBehaviour
{
    public Rectangle buttonToBase;
    public Rectangle buttonToWorld;
    public TouchableObject buttonRetry;
    public AddFriendView friendWindow;
    public ImageSwitch heroImage;

    //animation;
    public GameObject victoryUI;
    public GameObject textMission;
    public GameObject textComplete;
    public GameObject victoryAnimation;
    public LevelUpUI levelUpUI;

    public GameObject gainBar;

    //reward;
    public GameObject rewardUI;
    public SpriteAnimation resourceBox;
    public GameObject expBar;
    public SpriteAnimation coinsAnimation;
    public GameObject bonusAdd;
    public NativeTextSprite bonusAddValue;
    public NativeTextSprite protectAddValue;
    public NativeTextSprite saveAddValue;
    public GameObject saveAdd;
    public GameObject protectAdd;

    public NativeTextSprite levelText;
    public NativeTextSprite expText;

    public NativeTextSprite resourceValue;
    public NativeTextSprite coinValue;
    public NativeTextSprite baseCoins;
    public GameObject prefabMaterialBox;
    public MaterialManager materialManager;

    /// <summary>
    /// Five display slots. Gained materials take slots 0 upward and upgrade stones always use slot
    /// 4, so each entry in the material list needs its own slot.
    /// </summary>
    public MaterialBox[] materialBox = new MaterialBox[5];

    public GameObject prefabCoins;
    public GameObject soulWrapper;
    public NativeTextSprite soulText;
    /// <summary>
    /// Copied from the server reply in InitialData and read later by AnimationAfterCallBack to
    /// choose the two-stage exp fill and the level-up popup.
    /// </summary>
    private bool _isLevelUp;
    private int _coinsAmount;

    /// <summary>
    /// Zero means the win carried no first-clear reward, and ShowFirstReward then skips the reward
    /// window.
    /// </summary>
    private int _firstRewardID;
    private int _firstRewardAmount;
    private int _gunUid;

    private int _gainExp;
    private int _levelID;
    /// <summary>
    /// Set by CoinAddAnimation and cleared by NumberAddAnimation. It keeps the flying-coin loop
    /// running while the coin total counts up.
    /// </summary>
    private bool _isAdding;
    private int _gainCoins;
    private int _gainStones;
    private List<GainMaterial> _gainMaterials;

    private void Awake()
    {
        // The three exits stay locked until the whole reward sequence finishes, and
        // EventAfterLevelUp unlocks them.
        buttonToBase.touchableObject.isTouchAble = false;
        buttonToWorld.touchableObject.isTouchAble = false;
        buttonRetry.isTouchAble = false;

        rewardUI.transform.Find("Bottom/Title").GetComponent<NativeTextSprite>().text = StaticData.textSettings.LEVELUP_REWARDS;
        buttonToWorld.transform.Find("Text").GetComponent<NativeTextSprite>().text  = StaticData.textSettings.NEXT_BUTTON;
        buttonToBase.transform.Find("Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.BASE_BUTTON;
        victoryUI.transform.Find("Mission Complete/TouchToContinue/Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.TAP_TO_CONTINUE;

        buttonToBase.touchableObject.SetClickEvent(() =>
        {
            // Moves the current task to the next level before the menu loads.
            GameGlobal.currentTaskID = TaskUtils.GetNextLevelID(GameGlobal.currentTaskID);

            LoadingView.LoadLevelAsync(SceneType.Menu);
        });

        buttonToWorld.touchableObject.SetClickEvent(() =>
        {
            // Campaign wins advance the task ID and go through CheckRussiaVersion, which may
            // download assets before the world scene loads. The other mission types load the world
            // scene directly.
            if (GameGlobal.missionType == MissionType.KeyMission) //campaign
            {
                MissionUIControler.toMissionType = MissionUIType.KeyTasksMap;
                GameGlobal.currentTaskID = TaskUtils.GetNextLevelID(GameGlobal.currentTaskID);
                StartCoroutine(CheckRussiaVersion());
                return;
            }
            if (GameGlobal.missionType == MissionType.ActivityMission)
            {
                MissionUIControler.toMissionType = MissionUIType.KeyTasksMap;
                // Activity wins step halloweenIndex forward by one instead of changing
                // currentTaskID.
                MissionData.halloweenIndex++;
                LoadingView.LoadLevelAsync(SceneType.WorldScene);
                return;
            }

            if (GameGlobal.missionType == MissionType.ChanllengeMission)
            {
                MissionUIControler.toMissionType = MissionUIType.WorldMap;
                LoadingView.LoadLevelAsync(SceneType.WorldScene);
                return;
            }

            MissionUIControler.toMissionType = MissionUIType.WorldMap;
            LoadingView.LoadLevelAsync(SceneType.WorldScene);
        });

        // Starts as an empty list, so the field is never null. The server reply replaces it in
        // InitialData.
        _gainMaterials = new List<GainMaterial>();
        touchableObject.SetDownEvent(() =>
        {
            return true;
        });

        // Tapping the victory banner is what starts the server report and the reward sequence.
        victoryUI.GetComponent<TouchableObject>().SetClickEvent(() =>
        {
            InitialData();
        });
    }

    private void HandleCheckVersion()
    {
        // On a download callback this stops every MainThreadRunner coroutine and restarts the
        // check. Both the start and the stop use the method name as a string, because Unity's
        // StopCoroutine(string) only stops coroutines that were started by name.
        DynamicResources.downloadCallBack = () =>
        {
            MainThreadRunner.StopAllCoro();

            StopCoroutine("CheckRussiaVersion");
            StartCoroutine("CheckRussiaVersion");
        };

        StartCoroutine("CheckRussiaVersion");
    }

    private IEnumerator CheckRussiaVersion()
    {
        // The extra asset download runs only when the unlocked level ID is at least 102101. The
        // in-game flag is raised only while the load is in progress.
        if (MissionData.GetUnlockedLevelID() >= 102101)
        {
            AssetDownLoadControl.downLoadRussiaAssetsInGame = true;
            yield return AssetDownLoadControl.LoadRussiaAssets();
            AssetDownLoadControl.downLoadRussiaAssetsInGame = false;
        }

        LoadingView.LoadLevelAsync(SceneType.WorldScene);
        yield return true;
        // The download callback is cleared only after the scene load has been requested, so a
        // callback that fires during the download can still restart this check.
        DynamicResources.downloadCallBack = null;
    }

    private void GetUserImage()
    {
        // Uses the social login picture only when one is cached and facebookLogin equals 1. In
        // that case it is shown at 0.55 scale. Otherwise the default avatar index is used at 0.5
        // scale.
        if (NetWorkData.FBImage != null && NetWorkData.facebookLogin == 1)
        {
            TextureRegion textureRegion = new TextureRegion();
            textureRegion.Init(NetWorkData.FBImage, ShaderAssetManager.GetShader("UnlitTransparentVertexColor"));
            heroImage.SetFBImage(textureRegion);
            heroImage.transform.localScale = new Vector3(0.55f, 0.55f, 1);
        }
        else
        {
            heroImage.SetImage(UserInformation.defaultImageIndex);
            heroImage.transform.localScale = new Vector3(0.5f, 0.5f, 1);
        }
    }

    private void InitialData()
    {
        GetUserImage();

        _levelID = GameGlobal.currentTaskID;

        // The bar starts from the values held before the server reply. For example, 30 exp out of
        // a 120 requirement gives a scale of 0.25. AnimationAfterCallBack later grows the bar from
        // here.
        float percent = UserInformation.experience * 1f / UserInformation.currLevelExp;

        expBar.transform.localScale = new Vector3(percent, 1, 1);
        expText.text = UserInformation.experience.ToString() + "/" + UserInformation.currLevelExp.ToString();
        levelText.text = UserInformation.level.ToString();

        bool isFullLife = false;
        // A win counts as full life only when current life equals the maximum exactly.
        if (Hero.life == Hero.lifeMax)
        {

            isFullLife = true;
        }

        coinValue.text = GameGlobal.zombieGiftCoin.ToString();
        // resourceValue holds the boxes picked up, which ShowNormalRewards counts down.
        resourceValue.text = GameGlobal.zombieGiftBox.ToString();
        NetworkCenter.RequestWinBattle(GameGlobal.zombieSoulAmount, _levelID, GameGlobal.zombieGiftCoin, GameGlobal.zombieGiftBox,
                                        GameGlobal.killZombieAmount, 0, isFullLife, rsp =>
        {


            // Everything in this callback overwrites the local profile with the server's values
            // before any reward animation runs. The animations that follow therefore read the
            // post-win state.
            UserInformation.fullWP = rsp.CurrLevelWp;
            // A new level fills the war points, as its popup says.
            if (rsp.IsLevelUp)
                UserInformation.warPoint = Mathf.Max(UserInformation.warPoint, rsp.CurrLevelWp);
            UserInformation.refulePoint = rsp.CurrRefulePoint;

            UserInformation.currLevelExp = rsp.CurrLevelNeedExp;
            UserInformation.level = rsp.CurrLevel;
            UserInformation.experience = rsp.CurrExp;

            _firstRewardID = rsp.TaskRewardId;
            _firstRewardAmount = rsp.RewardAmount;
            _gunUid = rsp.GunUuid;

            _isLevelUp = rsp.IsLevelUp;
            _gainCoins = rsp.GainCoins;
            UserInformation.coins += _gainCoins;
            _gainStones = rsp.UpgradeStone;
            UserInformation.upgradeStones += _gainStones;
            _gainMaterials = rsp.GainMaterialList;

            for (int i = 0; i < rsp.TaskStatus.Count; i++)
            {
                NoticeAndActivityData.RefreshTaskByID(rsp.TaskStatus[i].TaskID, rsp.TaskStatus[i].CurrValue);
            }

            for (int i = 0; i < _gainMaterials.Count; i++)
            {
                UserInformation.AddNormalMaterial(_gainMaterials[i].MaterialId, _gainMaterials[i].Amount);
            }
            // The next task opens only when the level just won is the furthest unlocked one.
            if (_levelID == MissionData.GetUnlockedLevelID())
            {
                MissionData.hasOpenNextTask = true;
            }
            _gainExp = rsp.GainExp;
            _coinsAmount = rsp.CoinsAmount;
            UserInformation.zombieSoulAmount += rsp.SoulStoneAmount;

            // baseCoins shows the coins that were not picked up in battle. For example, with
            // GainCoins 150 and 40 coins picked up it shows 110. AnimationAfterCallBack then moves
            // the 40 across, so it ends at 150.
            baseCoins.text = (rsp.GainCoins - int.Parse(coinValue.text)).ToString();


            EventAfterCallBack();
        });

    }

    /// <summary>
    /// Started from outside when the battle is won. It ends the game, waits two seconds, stops the
    /// zombies, fades the panel in and slides the two mission texts together with a shake. gainBar
    /// is parked off screen at y 600 until EventAfterCallBack moves it in.
    /// </summary>
    public IEnumerator VictoryAnimation()
    {
        GamingUIControler.FinishGame();
        yield return new WaitForSeconds(2);

        ZombieSystemManager.instance.StopAllZombies();

        gameObject.SetActive(true);

        if (!SoundManager._isMusicClose)
        {
            audio.Play();
        }


        gameObject.GetComponent<Mask>().FadeInAnimation(0.5f, 0f, 0.7f);

        gainBar.transform.position = new Vector3(300, 600, -208);
        victoryUI.SetActive(true);

        if (audio != null && !SoundManager._isSoundClose)
        {
            audio.Play();
        }


        iTween.MoveTo(textMission, iTween.Hash("position", new Vector3(-150, 0, -210), "time", 0.5f, "easetype", iTween.EaseType.easeInQuad));
        iTween.MoveTo(textComplete, iTween.Hash("position", new Vector3(150, 0, -210), "time", 0.5f, "easetype", iTween.EaseType.easeInQuad));
        yield return new WaitForSeconds(0.5f);
        iTween.ShakePosition(victoryUI, new Vector3(0, 10, 0), 0.2f);

        SoundManager.GetInstance().Play("mission_complete", 1);

        victoryAnimation.SetActive(true);
        yield return new WaitForSeconds(0.5f);
    }

    private IEnumerator ShowFirstReward(Action callBack)
    {
        // When there is a reward, the callback is passed to the reward window, which decides when
        // to continue, and the reward is added to the shop data at once. When there is none, the
        // callback runs immediately, so the reward panel opens on the same frame.
        if (_firstRewardID != 0)
        {
            RewardWindowView.GetInstance().ShowReward(_firstRewardID, _firstRewardAmount, callBack);

            ShopData.AddRewards(_firstRewardID, _firstRewardAmount, _gunUid);
        }
        else
        {
            callBack();
            yield return 0;
        }

    }
    private void EventAfterCallBack()
    {

        // These preference flags are only set here. The rate flag depends on the task having a
        // bonus wave. The like flag needs task index 4 on the furthest unlocked level.
        if (GameGlobal.IsTaskHasBonusWave())                      //need rate
        {
            PlayerPrefControler.needRated = 1;
        }

        //need like
        if (GameGlobal.currentTask == 4 && GameGlobal.currentTaskID == MissionData.GetUnlockedLevelID())
        {
            PlayerPrefControler.needLike = 1;
        }

        // Refreshes mission data and then the companion friend list. The empty callback means
        // nothing on this screen waits for either request.
        NetworkCenter.GetMissionData(() =>
        {

            NetworkCenter.GetBattleCompanionFriends(false, () =>
            {
            }, true, false, true);
        });

        // Swaps the victory banner for the reward panel, slides both the panel and gainBar into
        // view, and then starts the exp and coin animation.
        StartCoroutine(ShowFirstReward(() =>
        {
            victoryUI.SetActive(false);
            rewardUI.SetActive(true);
            iTween.MoveTo(gainBar, iTween.Hash("position", new Vector3(320, 220, -208), "time", 0.3f, "easetype", iTween.EaseType.easeOutBack));
            iTween.MoveTo(rewardUI, iTween.Hash("position", new Vector3(0, 30, -206), "time", 0.3f, "easetype", iTween.EaseType.easeOutBack));
            StartCoroutine(AnimationAfterCallBack());

        }
        ));
        ShowSoul();
    }

    private void ShowSoul()
    {
        // The soul count is shown only for activity missions.
        if (GameGlobal.GetMissionType() == MissionType.ActivityMission)
        {
            soulWrapper.SetActive(true);

            soulText.text = GameGlobal.zombieSoulAmount.ToString();
        }
        else
        {
            soulWrapper.SetActive(false);
        }
    }

    private IEnumerator AnimationAfterCallBack()
    {
        yield return new WaitForSeconds(0.4f);

        // This is the post-win ratio, because the server reply has already replaced experience and
        // currLevelExp.
        var percent = (float)UserInformation.experience / (float)UserInformation.currLevelExp;

        // On a level-up the bar fills to full in 0.7 s, resets to zero and refills to the new
        // ratio over ratio × 1.5 s. For example, a ratio of 0.4 takes 0.6 s. Without a level-up it
        // scales to the ratio over 1.3 s.
        if (_isLevelUp)
        {
            iTween.ScaleTo(expBar.gameObject, iTween.Hash("scale", new Vector3(1, 1, 1), "time", 0.7f,
                                                          "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(0.7f);
            levelText.text = UserInformation.level.ToString();

            expBar.transform.localScale = new Vector3(0, 1, 1);
            iTween.ScaleTo(expBar, iTween.Hash("scale", new Vector3(percent, 1, 1), "time", percent * 1.5f,
                                                        "easetype", iTween.EaseType.linear));
        }
        else
        {
            iTween.ScaleTo(expBar, iTween.Hash("scale", new Vector3(percent, 1, 1), "time", 1.3f,
                                                        "easetype", iTween.EaseType.linear));

        }

        // Runs the coin sprite eight times faster while the coins are counted. The division is
        // undone with the matching multiply once NumberAddAnimation returns.
        coinsAnimation.frameDuration /= 8f;
        // This must start before NumberAddAnimation. It sets _isAdding to true on its first step,
        // and NumberAddAnimation clears it to stop the loop.
        StartCoroutine(CoinAddAnimation());
        int gainCoins = int.Parse(coinValue.text);
        // Counts the picked-up coins down to zero while the line below counts them onto baseCoins
        // over the same default second. Only the add is awaited.
        StartCoroutine(NumberSubAnimation(coinValue, gainCoins));

        yield return StartCoroutine(NumberAddAnimation(baseCoins, gainCoins));
        coinsAnimation.frameDuration *= 8f;
        yield return StartCoroutine(ShowNormalRewards());

        // The level-up popup receives the coin amount from the reply, and its callback finishes
        // the sequence. Without a level-up the sequence finishes straight away.
        if (_isLevelUp)
        {
            yield return StartCoroutine(levelUpUI.LevelUpAnimation(_coinsAmount, () =>
                {
                    EventAfterLevelUp();
                }));
        }
        else
        {
            EventAfterLevelUp();
        }

    }

    private void EventAfterLevelUp()
    {
        levelText.text = UserInformation.level.ToString();
        expText.text = UserInformation.experience.ToString() + "/" + UserInformation.currLevelExp.ToString();
        buttonToBase.touchableObject.isTouchAble = true;
        buttonToWorld.touchableObject.isTouchAble = true;
        buttonRetry.isTouchAble = true;
        ShowWinTutorial();

        // A win resets the loss counter.
        GameGlobal.lostCount = 0;

        // Challenge missions cannot be retried. They re-lock the retry button that was just
        // enabled and grey it out.
        if (GameGlobal.missionType == MissionType.ChanllengeMission)
        {
            buttonRetry.isTouchAble = false;

            ShaderAssetManager.ChangeSpriteShader(buttonRetry.sprite, ShaderName.GreyScale);
        }
    }

    private void ShowAdOrVideo()
    {
        Log.Normal("game win show vedio");
        GameGlobal.gameWinCount++;

        // Runs only on every sixth win (6, 12, …). Three times in four it tries a video, using the
        // first provider when it has one ready and otherwise the second. The remaining quarter
        // shows a full-screen ad. Video completion is reported right after the show call.
        if (GameGlobal.gameWinCount % 6 == 0)
        {
            float rand = UnityEngine.Random.value;

            if (rand < 0.75f)
            {
                if (VunglePlugin.isVideoAvailable())
                {
                    Log.Normal("game win show vungle");
                    VungleControl.Show();
                    NetworkCenter.WatchVideoComplete(VideoType.Vungle);
                }
                else
                {
                    Log.Normal("game win show adcoloy");
                    ADCAdManager.ShowVedio();
                    NetworkCenter.WatchVideoComplete(VideoType.Adcoloy);
                }
            }
            else
            {
                Log.Normal("game win show bigad");
                AdControl.instance.ShowBigAd();
            }
        }
    }

    private void ShowWinTutorial()
    {
        // Tutorials are requested only in campaign missions. Steps 4, 6, 7, 9 and 10 are always
        // requested, and step 12 only when the unlocked level ID equals 101202.
        if (GameGlobal.missionType == MissionType.KeyMission)
        {
            TutorialsControler.ShowSmallTutorial(4, PersonType.COMMANDER, buttonToWorld, () =>
            {
                TutorialsControler.NextStep();
            });

            TutorialsControler.ShowSmallTutorial(6, PersonType.COMMANDER, buttonToWorld, () =>
            {
                TutorialsControler.NextStep();
            });

            TutorialsControler.ShowBigTutorial(7, PersonType.COMMANDER, () =>
            {
                TutorialsControler.ShowSmallTutorial(7, PersonType.COMMANDER, buttonToBase, () =>
                {
                    TutorialsControler.NextStep();
                });
            });

            TutorialsControler.ShowBigTutorial(9, PersonType.COMMANDER, () =>
            {
                TutorialsControler.NextStep();
            });

            if (MissionData.GetUnlockedLevelID() == 101202)
            {
                TutorialsControler.ShowBigTutorial(12, PersonType.COMMANDER, () =>
                {
                    TutorialsControler.ShowSmallTutorial(12, PersonType.COMMANDER, buttonToBase, () =>
                    {
                        TutorialsControler.NextStep();
                    });
                });

            }
            TutorialsControler.ShowSmallTutorial(10, PersonType.COMMANDER, buttonToBase, () =>
            {
                TutorialsControler.NextStep();
            });
        }
    }

    private IEnumerator ShowNormalRewards()
    {
        resourceBox.Play();
        // Boxes are placed by list position. Material i lands at x = −220 + 120·i, so slot 0 is at
        // −220 and slot 3 at 140.
        int resourceAmount = _gainMaterials.Count;

        int i = 0;
        for (; i < resourceAmount; i++)
        {
            // The picked-up box counter drops by each material's amount before the lookup. An
            // unknown material still reduces the count, but its slot stays empty.
            resourceValue.text = (int.Parse(resourceValue.text) - _gainMaterials[i].Amount) + "";
            MaterialNormal materialNormal = materialManager.GetNormalMaterialById(_gainMaterials[i].MaterialId);
            if (materialNormal == null)
            {
                continue;
            }
            materialBox[i].InitialAmount(materialNormal.image, _gainMaterials[i].Amount, _gainMaterials[i].MaterialId,
                materialNormal.materialName);

            // A throwaway box flies from the top right along a two-point path while it grows to
            // 0.8 scale. After 0.3 s the real slot box is placed and faded in while the throwaway
            // fades out.
            GameObject box = (GameObject)Instantiate(prefabMaterialBox);

            box.transform.position = new Vector3(290, 200, -225);
            box.transform.localScale = new Vector3(0.1f, 0.1f, 1);
            iTween.MoveTo(box, iTween.Hash("path",
                new Vector3[] { new Vector3(280, -65, -225), new Vector3(-220 + 120 * i, -70, -225) }, "time",
                0.5f, "easetype", iTween.EaseType.easeInQuad));
            iTween.ScaleTo(box, iTween.Hash("scale", new Vector3(0.8f, 0.8f, 1), "time", 0.5f,
                "easetype", iTween.EaseType.easeInQuad));

            yield return new WaitForSeconds(0.3f);

            materialBox[i].LocalPosition = new Vector2(-220 + 120 * i, -100);
            StartCoroutine(AnimationForCoroutine.RectMeshFadeOut(box.transform, 0.1f, 1, 0));

            StartCoroutine(AnimationForCoroutine.RectMeshFadeIn(materialBox[i].transform, 0.1f, 0, 1));

            SoundManager.GetInstance().Play("win_box", 1);
        }

        // Forced to zero at the end, whatever the subtraction above left behind.
        resourceValue.text = "0";

        // Stones always use box slot 4, but they are drawn at the position after the last
        // material. For example, two materials put the stones at x = 20.
        if (_gainStones != 0)
        {
            materialBox[4].InitialStone(_gainStones);

            GameObject box = (GameObject)Instantiate(prefabMaterialBox);

            box.transform.position = new Vector3(290, 200, -225);
            box.transform.localScale = new Vector3(0.1f, 0.1f, 1);

            SoundManager.GetInstance().Play("box_appear", 1);

            iTween.MoveTo(box, iTween.Hash("path",
                new Vector3[] { new Vector3(280, -65, -225), new Vector3(-220 + 120 * resourceAmount, -70, -225) }, "time",
                0.5f, "easetype", iTween.EaseType.easeInQuad));
            iTween.ScaleTo(box, iTween.Hash("scale", new Vector3(0.8f, 0.8f, 1), "time", 0.5f,
                "easetype", iTween.EaseType.easeInQuad));

            yield return new WaitForSeconds(0.6f);

            materialBox[4].LocalPosition = new Vector2(-220 + 120 * resourceAmount, -100);
            StartCoroutine(AnimationForCoroutine.RectMeshFadeOut(box.transform, 0.1f, 1, 0));

            SoundManager.GetInstance().Play("win_box", 1);

            StartCoroutine(AnimationForCoroutine.RectMeshFadeIn(materialBox[4].transform, 0.1f, 0, 1));

        }

        resourceBox.Stop();

    }

    private IEnumerator CoinAddAnimation()
    {
        // Spawns one short-lived coin every 0.1 s, flying toward baseCoins, until
        // NumberAddAnimation clears the flag. If the amount is zero, one coin still appears.
        _isAdding = true;

        while (_isAdding)
        {
            GameObject coinUnit = (GameObject)Instantiate(prefabCoins);
            coinUnit.transform.position = new Vector3(230, 220 * MapData.scale, -225);
            iTween.MoveTo(coinUnit, iTween.Hash("position", baseCoins.transform.position + new Vector3(-30, -15, 0), "time", 0.5f,
                "easetype", iTween.EaseType.easeInQuad));
            Destroy(coinUnit, 0.6f);
            yield return new WaitForSeconds(0.1f);
        }

        yield return new WaitForSeconds(0.4f);

        // Runs 0.4 s after counting stops, so the last coins land before play mode is reset. It
        // matches the SetPlayMode(true) call in NumberAddAnimation.
        SoundManager.SetPlayMode(false);
    }

    private IEnumerator NumberAddAnimation(NativeTextSprite number, float amount, float t = 1)
    {
        SoundManager.SetPlayMode(true);

        SoundManager.GetInstance().Play("win_coins_number", 1);
        float currentValue = float.Parse(number.text);
        float resultValue = int.Parse(number.text) + amount;
        number.textMesh.Color = Color.yellow;
        // The step size comes from the frame time at the start, so the count lasts about t seconds
        // only while the frame rate holds. For example, 40 coins at a 0.02 s frame give steps of
        // 0.8 over 50 frames.
        float delta = amount * Time.deltaTime / t;
        while (amount > 0)
        {
            amount -= delta;
            currentValue += delta;
            number.text = ((int)currentValue).ToString();
            yield return 0;
        }

        // The last frame may overshoot, so the exact sum is written at the end, with a floor of
        // zero.
        if (resultValue < 0)
        {
            resultValue = 0;
        }
        _isAdding = false;
        number.text = ((int)resultValue).ToString();
        number.textMesh.Color = Color.white;
    }

    /// <summary>
    /// Mirror image of NumberAddAnimation, counting down over time seconds. The result is clamped
    /// at zero and written exactly at the end. It does not touch _isAdding or the sound mode.
    /// </summary>
    private IEnumerator NumberSubAnimation(NativeTextSprite number, float amount, float time = 1)
    {
        float resultValue = int.Parse(number.text) - amount;
        number.textMesh.Color = Color.yellow;

        float delta = amount * Time.deltaTime / time;
        float currValue = int.Parse(number.text);

        while (amount > 0)
        {
            amount -= delta;
            currValue -= delta;
            number.text = ((int)currValue).ToString();
            yield return 0;
        }

        if (resultValue < 0)
        {
            resultValue = 0;
        }

        number.text = ((int)resultValue).ToString();
        number.textMesh.Color = Color.white;
    }

}
