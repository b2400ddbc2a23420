/*
 * Runs the game-over screen: a ten-second revive countdown, revive by paid gems or by a share, and
 * the final mission-failed sequence. Reset arms the screen and plays the title animation. Update
 * then counts down once per real second with digit sprites and steps a circle, unless
 * GameFlag.duringRevive holds it. A revive callback registered in Awake ends the screen through
 * AfterRevive. The close button or a finished countdown runs MissionFailedAppear, whose fade tween
 * ends in OnMissionFailedEnd. Timing uses realtimeSinceStartup and tweens that ignore time scale,
 * so it keeps running whatever time scale is set.
 */
using UnityEngine;
using System.Collections;
using com.lantevan.battle;
public class GameOverUI : MonoBehaviour
{
    /// <summary>
    /// Sprites for the digits 0 to 9, indexed by _current.
    /// </summary>
    public TextureRegion[] digits = new TextureRegion[10];
    public GameObject failWindow;
    public GameObject continueText;
    public Transform buttons;
    public NativeTextSprite shareTimes;
    public NativeTextSprite tipsText;
    public NativeTextSprite baseButtonText;
    public ParticleSystem coinsParticle;
    public ParticleSystem boxParticle;
    public GameObject ReviveUI;
    public TouchableObject freeRevive;
    public GameObject circle;
    public GameObject missionFailedUI;
    public TouchableObject reviveButton;
    public TouchableObject closeButton;
    public NativeTextSprite reviveText;
    public Sprite number;
    private float _angle;
    private float _t;
    /// <summary>
    /// Countdown digit. Reset sets it to 10, so the first tick shows 9.
    /// </summary>
    private int _current;
    private float _circleT;
    /// <summary>
    /// Set when the screen ends by revive or by mission failure, which stops the countdown.
    /// </summary>
    private bool _isOver;

    /// <summary>
    /// A caller runs this as a coroutine. Both timers are zeroed, so the first Update tick fires at
    /// once.
    /// </summary>
    public IEnumerator Reset()
    {
        GameFlag.duringRevive = false;
        _circleT = 0;
        _isOver = false;
        _t = 0;
        _current = 10;
        _angle = 0;
        shareTimes.text = UserInformation.shareTimes.ToString();
        this.gameObject.transform.position = new Vector3(0, 0, -200);
        this.gameObject.SetActive(true);
        this.gameObject.GetComponent<Mask>().FadeInAnimation(1, 0, 0.7f);
        // The digit starts transparent at scale 4, the same state OnDigitScaleChange gives at t =
        // 0.
        number.meshWrapper.Color = new Color(1, 1, 1, 0);
        number.transform.localScale = new Vector3(4, 4, 1);
        yield return StartCoroutine(AnimationForCoroutine.StarFlashIn(continueText, 4, 0.5f));
        // A revive (or the close) during the title animation has already ended this screen.
        if (_isOver)
        {
            yield break;
        }
        GameGlobal.SetTimeScale(false);
        buttons.gameObject.SetActive(true);
        // The share button turns grey when there are no shares left, a share revive was already
        // used, or there is no Facebook login. ReviveByShare tests much the same conditions.
        if (UserInformation.shareTimes <= 0 
            || GameFlag.hasRevivedByShare
            || NetWorkData.facebookLogin == 0)
        {
            ShaderAssetManager.ChangeSpriteShader(freeRevive.sprite, "GreyScale");
        }
        else
        {
            freeRevive.sprite.ChangeShaderTo(0);
        }
    }

    void OnMissionFailedEnd()
    {
        DataAnalysis.FinishBattle(false);
        GameFlag.gameFailed = true;
        TutorialsControler.SetSmallStep(0);
        string tmpText;
        // Integer Random.Range(0, 2) returns 0 or 1, so each tip has an even chance.
        int num = Random.Range(0, 2);
        if (num < 1)
        {
            tmpText = StaticData.textSettings.GAME_OVER_TIPS;
        }
        else
        {
            tmpText = StaticData.textSettings.FAIL_MISSION_TIPS_ARRAY[0];
        }
        // Challenge missions go straight to the world scene. Other modes show the fail window and
        // may offer the starter pack.
        if (GameGlobal.missionType != MissionType.ChanllengeMission)
        {
            if (GameFlag.startPackOpenTimes < 3
                && TutorialsControler.GetCurrentStep() >= 11
                && UserInformation.startPackerAvailable)
            {
                StarterPackControl.Show(true);
            }
            failWindow.SetActive(true);
            GameGlobal.SetTimeScale(true);
            StartCoroutine(AnimationForCoroutine.RectMeshFadeIn(failWindow.transform, 1, 0, 1f));
            tipsText.text = tmpText;
            AnimationForCoroutine.GetPlusStringByTotal(tipsText, 450);
            // PauseGame calls SetTimeScale(false) one second later, once the window's one-second
            // fade-in has run.
            StartCoroutine(PauseGame());
        }
        else
        {
            GameGlobal.SetTimeScale(true);
            LoadingView.LoadLevelAsync(SceneType.WorldScene);
        }
    }

    IEnumerator PauseGame()
    {
        yield return new WaitForSeconds(1);
        GameGlobal.SetTimeScale(false);
        yield break;
    }

    void OnMissionFailed(float t)
    {
        // t runs from 0 to 1 over the 1.5 second tween started in MissionFailedAppear, fading in
        // every RectMesh under missionFailedUI.
        RectMesh[] textures = missionFailedUI.transform.GetComponentsInChildren<RectMesh>();
        foreach (RectMesh rect in textures)
        {
            rect.Color = new Color(1, 1, 1, t);
        }
    }

    void Awake()
    {
        freeRevive.transform.Find("Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.FREE_BUTTON;
        baseButtonText.GetComponent<NativeTextSprite>().text = StaticData.textSettings.BASE_BUTTON;
        continueText.GetComponent<NativeTextSprite>().text = StaticData.textSettings.TITLE_CONTINUE;
        reviveText.text = StaticData.textSettings.REVIVE_TIPS_LEFT + ConstantData.reviveNeedGems + StaticData.textSettings.REVIVE_TIPS_RIGHT;
        // Only for Russian is reviveText moved to a fixed local position.
        if (StaticData.language == SystemLanguage.Russian.ToString())
        {
            reviveText.transform.localPosition = new Vector3(-190, 105, -2);
        }
        AnimationForCoroutine.GetPlusStringByTotal(reviveText, 300);
        freeRevive.SetClickEvent(() =>
                {
                    SoundManager.GetInstance().Play("title_button", 1);
                    ReviveByShare();
                }
        );
        closeButton.SetClickEvent(() =>
            {
                SoundManager.GetInstance().Play("title_button", 1);
                StartCoroutine(MissionFailedAppear());
            }
        );
        reviveButton.SetClickEvent(() =>
            {
                SoundManager.GetInstance().Play("title_button", 1);
                // A revive is requested only when CheckDiamonds passes for the gem cost.
                // GamingUIControler.Revive is the callback handed to the request.
                if (CommonUIControler.CheckDiamonds(ConstantData.reviveNeedGems))
                {
                    NetworkCenter.RequestRevive(ConstantData.reviveNeedGems, GamingUIControler.Revive);
                }
            }
        );
        // Unsubscribed in OnDestroy.
        GamingUIControler.delegateAfterRevive += AfterRevive;
    }

    /// <summary>
    /// The hero lives again (Hero.Revive): the countdown stops, this screen goes and the battle goes on.
    /// </summary>
    void AfterRevive()
    {
        _isOver = true;
        GameFlag.duringRevive = false;
        GameFlag.isGameOver = false;
        gameObject.SetActive(false);
    }

	void ReviveByShare()
	{
        // Raising duringRevive first freezes the countdown while the share or the warning window
        // is pending. Both window callbacks clear it again.
        GameFlag.duringRevive = true;
		if (UserInformation.shareTimes > 0 && !GameFlag.hasRevivedByShare && NetWorkData.facebookLogin == 1)
		{
			FacebookManager.instance.FBShare();
		}
		else
		{
			// Warning index: 0 when not logged in, 1 when no shares remain, otherwise 2, which
			// means a share revive was already used.
			string warningStr = StaticData.textSettings.REVIVE_FAILED_ARRAY[0];
            if (NetWorkData.facebookLogin != 1)
            {
                warningStr = StaticData.textSettings.REVIVE_FAILED_ARRAY[0];
            }
            else if (UserInformation.shareTimes <= 0)
            {
                warningStr = StaticData.textSettings.REVIVE_FAILED_ARRAY[1];
            }
            else
            {
                warningStr = StaticData.textSettings.REVIVE_FAILED_ARRAY[2];
            }
            ConfirmWindow.GetInstance().InitialWindow(warningStr, () =>
                {
                    GameFlag.duringRevive = false;
                }, () =>
                {
                    GameFlag.duringRevive = false;
                });
        }
    }

    void OnDigitScaleChange(float t)
    {
        number.meshWrapper.Color = new Color(1, 1, 1, t);
        // Scale falls from 4 by 10 per unit of t and is clamped at 1. For example, t = 0.1 gives
        // 3, and t = 0.3 reaches 1, where it stays for the rest of the one-second tween while
        // alpha rises to 1.
        number.transform.localScale = new Vector3(4 - 10 * t, 4 - 10 * t, 1);
        if(number.transform.localScale.x <= 1)
        {
            number.transform.localScale = new Vector3(1,1,1);
        }
    }

    public IEnumerator MissionFailedAppear()
    {
        GamingUIControler.FinishGame();
        this.gameObject.SetActive(true);
        // Only Survival missions add to lostCount.
        if (GameGlobal.missionType == MissionType.Survival)
        {
            GameGlobal.lostCount++;
        } 
        BossControl.instance.HideBoss();
        ZombieSystemManager.instance.StopAllZombies();
        GameGlobal.SetTimeScale(true);
        coinsParticle.gameObject.SetActive(true);
        boxParticle.gameObject.SetActive(true);
        coinsParticle.Play();
        boxParticle.Play();
        if (!SoundManager._isMusicClose)
        {
            audio.Play();
        }

        // This is set before the first yield, so Update stops counting as soon as StartCoroutine
        // begins this routine.
        _isOver = true;
        ReviveUI.SetActive(false);
        missionFailedUI.SetActive(true);
        Utils.SetPosition(missionFailedUI, new Vector2(0, -20));
        iTween.MoveTo(missionFailedUI, iTween.Hash("y", 50, "time", 1, "easetype", iTween.EaseType.linear, "ignoretimescale", true));
        // OnMissionFailed receives the tween value on each update, and OnMissionFailedEnd runs
        // when the tween completes after 1.5 seconds.
        iTween.ValueTo(this.gameObject, iTween.Hash("from", 0, "to", 1, "time", 1.5f, "easetype", iTween.EaseType.linear, "onupdate", "OnMissionFailed", "oncomplete", "OnMissionFailedEnd", "ignoretimescale", true));
        yield return new WaitForSeconds(1.5f);
    }

    void Update()
    {
        // While a revive is pending, neither the countdown nor the circle advances.
        if (GameFlag.duringRevive)
        {
            return;
        }
        if (Time.realtimeSinceStartup - _t > 1 && !_isOver)
        {
            _current--;
            // Ticks show 9 down to 0. The tick after 0 starts the failure sequence and resets
            // _current to 0, so digits[-1] is never read.
            if (_current == -1)
            {
                StartCoroutine(MissionFailedAppear());
                _current = 0;
            }
            
            number.SetImageRegion(digits[_current]);
            iTween.ValueTo(this.gameObject, iTween.Hash("from", 0, "to", 1, "time", 1f, "easetype", iTween.EaseType.linear, "onupdate", "OnDigitScaleChange","ignoretimescale",true));
            SoundManager.GetInstance().Play("fail_count", 1);
            _t = Time.realtimeSinceStartup;
        }

        if (Time.realtimeSinceStartup - _circleT > 1)
        {
            // The circle steps -30 degrees about z each real second, which makes a full turn every
            // 12 seconds.
            _angle = _angle - 30;
            circle.transform.rotation = Quaternion.Euler(new Vector3(0, 0, _angle));
            _circleT = Time.realtimeSinceStartup;
        }	
    }
    void OnDestroy()
    {
        // Unhooks the revive callback and calls SetTimeScale(true), so the setting chosen during
        // the countdown does not outlive the screen.
        GamingUIControler.delegateAfterRevive -= AfterRevive;
        GameGlobal.SetTimeScale(true);
    }
}
