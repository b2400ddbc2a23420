/*
 * Tracks kill streaks by gun category and shows the combo counter, timer bar and coin reward.
 * ShowCombo is the entry point: it extends or breaks the streak, then from five kills on shows the
 * counter. Update drains a 1.5 s window and ends the streak when it lapses or a challenge target
 * is met; ComboEndAnimation grants coins for streaks of five or more and tracks the best streak in
 * the static maxComboCnt. A single instance is kept in a static field, created from a prefab on
 * first use and cleared on destroy.
 */
using UnityEngine;
using System.Collections;
using com.lantevan.battle;

public class ComboViewer : MonoBehaviour
{
    public GameObject comboBottom;
    public GameObject[] comboText;
    public AudioClip[] comboSound;
    public NumberCreater redNumber;
    public NumberCreater comboAmount;
    public GameObject comboReward;
    public NativeTextSprite coinsAdd;
    public GameObject timeWrapper;
    public Sprite comboBar;
    public ParticleSystem comboCompleteParticle;
    /// <summary>
    /// Shared with the UI; reset to 0 in OnDestroy, and by ComboEndAnimation in challenges while
    /// the target is not yet reached.
    /// </summary>
    public static int maxComboCnt = 0;
    private const int comboEndCount = 5;                 
    public const float comboDeltaTime = 1.5f;

    private int _comboCount;
    private GunCategory _comboType;
    private float _timeLeft = comboDeltaTime;
    private float _lastComboTime;
    private float _lastPlayTime;
    private Sprite _comboBottomSprite;
    private int _targetCombo;


    private static ComboViewer _instance;

    public static ComboViewer GetInstance()
    {
        if (_instance == null)
        {
            // Instantiate runs Awake, which already stores _instance and hides the object.
            _instance = Instantiate(PrefabAssetManager.Load("Local/GamingUI/ComboEffect", typeof(GameObject), false)
                                    as GameObject).GetComponent<ComboViewer>();
        }

        return _instance;
    }

    void Awake()
    {
        if (GameGlobal.missionType == MissionType.ChanllengeMission)
        {
            _targetCombo = TaskUtils.challengeTaskData[MissionData.currentComboTaskId].target;
            timeWrapper.SetActive(true);
        }
        else
        {
            timeWrapper.SetActive(false);
        }
        _instance = this;
        _comboBottomSprite = comboBottom.GetComponent<Sprite>();
        transform.position = new Vector3(0, 0, -90);
        gameObject.SetActive(false);
    }

    void Start()
    {
        _lastComboTime = Time.time;
    }

    void CaculateCombo(GunCategory type)
    {
        // _comboType starts at the enum's default value, so a first kill of that category counts
        // as a continuation from 0 to 1.
        _timeLeft = comboDeltaTime;
        if (type == _comboType)
		{
			//Combo
            _comboCount++;
            maxComboCnt = _comboCount;
        }
        else
        {
            //Combo Broken
            StartCoroutine(ComboEndAnimation((int)_comboType));
            _comboCount = 1;
        }

        _lastComboTime = Time.time;
        _comboType = type;

        NoticeAndActivityData.killZombieAmountByGun[(int)type]++;
        GamingUIControler.CaculateCombo(maxComboCnt);
    }

    void PlayComboAnimation(GunCategory type)
    {
        // Streaks below five are counted without any display.
        if (_comboCount >= comboEndCount)
        {

            StartCoroutine(AnimationForCoroutine.RectMeshFadeIn(comboBottom.transform, 0, 1, 0));
            StartCoroutine(ShowAnimation((int)type));
        }
    }
    
    IEnumerator ShowComboFinish()
    {
        Log.Warn("Show finish");
        if (GameGlobal.missionType == MissionType.ChanllengeMission)
        {
            // In challenges, after 1 s the combo amount flies to (144, 215) while shrinking to
            // 0.7, then the complete particle plays and the amount is hidden.
            yield return new WaitForSeconds(1.0f);
            comboAmount.gameObject.SetActive(true);
            comboAmount.transform.parent = transform;
            iTween.MoveTo(comboAmount.gameObject, iTween.Hash(
                              "x", 144,
                              "y", 215,
                              "z", -300,
                              "time", 0.5f,
                              "easetype", iTween.EaseType.easeInCirc
                              ));
            iTween.ScaleTo(comboAmount.gameObject, iTween.Hash(
                               "scale", new Vector3(0.7f, 0.7f, 1f),
                               "time", 0.5f
                               ));
            yield return new WaitForSeconds(0.5f);
            comboCompleteParticle.gameObject.SetActive(true);
            comboCompleteParticle.Play();
            comboAmount.gameObject.SetActive(false);
        }   
    }

    IEnumerator ComboEndAnimation(int index)
    {
        int comboCount = _comboCount;
        if (_comboCount >= maxComboCnt)
        {
            maxComboCnt = _comboCount;
        }
        if (GameGlobal.missionType == MissionType.ChanllengeMission && maxComboCnt < _targetCombo)
        {
            maxComboCnt = 0;
            GamingUIControler.CaculateCombo(0);
        }

        // Update restarts this coroutine every frame once the window lapses, so the reward branch
        // is guarded by comboReward being hidden and, after the flash, by _comboCount being zero.
        if (_comboCount >= comboEndCount && !comboReward.activeSelf)
        {
            comboReward.gameObject.SetActive(true);
            StartCoroutine(AnimationForCoroutine.RectMeshFadeOut(comboBottom.transform, 1, 1, 0));
            StartCoroutine(AnimationForCoroutine.RectMeshFadeIn(comboReward.transform, 0.3f, 0, 1));
            if (!SoundManager._isSoundClose)
            {
                // comboSound and comboText are indexed by category, so each needs an entry for
                // every GunCategory value that can end a streak.
                gameObject.audio.PlayOneShot(comboSound[index]);
            }
            for (int i = 0; i < comboText.Length; i++)
            {
                comboText[i].SetActive(i == index);
            }
            comboReward.transform.localScale = new Vector3(1, 1, 1);
            yield return StartCoroutine(AnimationForCoroutine.StarFlashIn(comboText[index], 3, 0.1f));
            coinsAdd.transform.localPosition = new Vector3(10, -30, -40);
            int rewardCoinsAmount = getCoinReward(comboCount);
            coinsAdd.GetComponent<NativeTextSprite>().text = "+" + rewardCoinsAmount.ToString();
            comboAmount.ShowValue(comboCount);
            SoundManager.GetInstance().Play("combo_kill", 1);
            BackgroundController.ShakeSmall();
            iTween.MoveTo(coinsAdd.gameObject, iTween.Hash(
                              "position", new Vector3(213, 225, -100),
                              "time", 1,
                              "easetype", iTween.EaseType.easeInOutCirc,
                              "delay", 0.2f
                              ));
            if (maxComboCnt >= _targetCombo)
            {
                StartCoroutine(ShowComboFinish());
            }
            _comboCount = 0;
            
            yield return new WaitForSeconds(1.2f);
            GameGlobal.GiftCoinAdd(rewardCoinsAmount);
            GamingUIControler.GetResource(rewardCoinsAmount, ZombieGiftType.gold);
            comboReward.SetActive(false);
        }
    }

    IEnumerator ShowAnimation(int index)
    {
        comboBottom.SetActive(true);

        redNumber.ShowValue(_comboCount);

        // The pop scale restarts at most once every 0.2 s, however fast kills arrive.
        if (Time.time - _lastPlayTime > 0.2f)
        {
            iTween.ScaleFrom(comboBottom, new Vector3(1.3f, 1.3f, 1), 0.2f);
            _lastPlayTime = Time.time;
        }
        yield return 0;
    }

    int getCoinReward(int comboCount)
    {
        // Reward is 0.05 * count^1.5 + count, truncated: 5 kills give 0.56 + 5 = 5 coins, 100 give
        // 50 + 100 = 150. The exponent reuses comboDeltaTime, so changing the window also changes
        // rewards.
        return (int)(0.05f * Mathf.Pow(comboCount, ComboViewer.comboDeltaTime) + comboCount);
    }

    public void ShowCombo(GunCategory type)
    {
        gameObject.SetActive(true);
        CaculateCombo(type);
        PlayComboAnimation(type);
    }

    void Update()
    {
        // The bar width is the remaining fraction of the window: 0.6 s after a kill it shows (1.5
        // - 0.6) / 1.5 = 0.6.
        _timeLeft = comboDeltaTime - (Time.time - _lastComboTime);

        if (_timeLeft < 0)
            _timeLeft = 0;

        comboBar.meshWrapper.Part = new Rect(0, 0, _timeLeft / comboDeltaTime, 1);

        if (Time.time - _lastComboTime > comboDeltaTime || comboMissionComplete())
        {
            StartCoroutine(ComboEndAnimation((int)_comboType));
        }
    }

    bool comboMissionComplete()
    {
        return GameGlobal.missionType == MissionType.ChanllengeMission && _comboCount >= _targetCombo;
    }

    void OnDestroy()
    {
        // Clearing the statics lets GetInstance build a fresh viewer and lets the next mission
        // start its best streak at 0.
        maxComboCnt = 0;
        _instance = null;
    }
}
