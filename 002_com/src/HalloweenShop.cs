/*
 * Runs the soul exchange machine in the Halloween shop. Holding the energy button pours souls into
 * a bar in four tiers. Releasing it rolls the bar back to the last tier reached. The go button
 * then sends that tier to the server, drains the bar and plays the reward animation. State moves
 * through shared fields in a fixed handshake: AddSoul and resumeEnergy move _currentCount and the
 * bar between tier checkpoints. BeginExchange starts consumeEnergy and GetReward together, and
 * GetReward waits for consumeEnergy to set _getReward. PlayGetAnimation then sets _hasGot, so the
 * next go click collects the reward instead of exchanging. Show and Hide slide the panel in and
 * out, with iTween callbacks finishing each move by method name.
 */
using System.Collections;
using com.lantevan.shop;
using com.lantevan.xAddMessage;
using UnityEngine;

public class HalloweenShop : MonoBehaviour
{

    /// <summary>
    /// Static, so other code can tell whether any shop panel is showing. Show sets it and EndOfHide
    /// clears it.
    /// </summary>
    public static bool isOpen = false;
    #region Life cicle
    #region private Variable

    private BaseButton _energyButton;
    private TouchableObject _goButton;
    private GameObject _head;
    private GameObject _headBottom;
    private SpriteAnimation _pipe;
    private GameObject _energyBarWrapper;
    private GameObject _energyFullLamp;
    private Sprite _circle;
    private ParticleSystem _souls;
    private GameObject _eyes;
    private NativeTextSprite _soulAmountText;
    private NativeTextSprite _currentAmountText;
    #endregion

    #region public Variable
    public TextureRegion[] circleTexture;
    
    public TextureRegion[] eyesTexture;

    public Sprite rewardImage;

    public NativeTextSprite rewardName;
    
    public GameObject holdArrow;
    #endregion

    #region private accessor

    /// <summary>
    /// Each accessor below finds its child by path on first use and caches it. A renamed or moved
    /// child in the prefab makes the lookup fail at that first use.
    /// </summary>
    private GameObject head
    {
        get
        {
            if (_head == null)
            {
                _head = transform.Find("Head").gameObject;
            }
            return _head;
        }
    }

    private TouchableObject back
    {
        get
        {
            if (_backButton == null)
            {
                _backButton = transform.Find("Back").GetComponent<TouchableObject>();
            }
            return _backButton;
        }
    }

    private GameObject headBottom
    {
        get
        {
            if (_headBottom == null)
            {
                _headBottom = transform.Find("HeadBottom").gameObject;
            }
            return _headBottom;
        }
    }

    private SpriteAnimation pipe
    {
        get
        {
            if (_pipe == null)
            {
                _pipe = transform.Find("Pipe").GetComponent<SpriteAnimation>();
            }
            return _pipe;
        }
    }

    private NativeTextSprite soulAmountText
    {
        get
        {
            if (_soulAmountText == null)
            {
                _soulAmountText = transform.Find("TotalAmount").GetComponent<NativeTextSprite>();
            }
            return _soulAmountText;
        }
    }

    private GameObject energyBarWrapper
    {
        get
        {
            if (_energyBarWrapper == null)
            {
                _energyBarWrapper = transform.Find("LeftBar/EnergyBarWrapper").gameObject;
            }
            return _energyBarWrapper;
        }
    }

    private NativeTextSprite currentAmountText
    {
        get
        {
            if (_currentAmountText == null)
            {
                _currentAmountText = transform.Find("CurrentText").GetComponent<NativeTextSprite>();
            }
            return _currentAmountText;
        }
    }

    private GameObject energyFullLamp
    {
        get
        {
            if (_energyFullLamp == null)
            {
                _energyFullLamp = transform.Find("LeftBar/EnergyFullLamp").gameObject;
            }
            return _energyFullLamp;
        }
    }

    /// <summary>
    /// Writes a warning log on every read, not only on the first lookup.
    /// </summary>
    private BaseButton energyButton
    {
        get
        {
            if (_energyButton == null)
            {
                _energyButton = transform.Find("LeftBar/EnergyButton").GetComponent<BaseButton>();
            }
            Log.Warn("energy button is null:   "+ (_energyButton==null));
            return _energyButton;
        }
    }

    private TouchableObject goButton
    {
        get
        {
            if (_goButton == null)
            {
                _goButton = transform.Find("GoTouch").GetComponent<TouchableObject>();
            }
            return _goButton;
        }
    }

    private Mask mask
    {
        get
        {
            if (_mask == null)
            {
                 _mask = transform.Find("Mask").GetComponent<Mask>();
            }
            return _mask;
        }
    }

    

    private Sprite circle
    {
        get
        {
            if (_circle == null)
            {
                _circle = transform.Find("Circle").GetComponent<Sprite>();
            }
            return _circle;
        }
    }

    private GameObject eyes
    {
        get 
        {
            if (_eyes == null)
            {
                _eyes = transform.Find("Eye").gameObject;
            }
            return _eyes;
        }
    }

    private ParticleSystem particleSystem
    {
        get
        {
            if (_particeSystem == null)
            {
                Log.Normal("(transform.Find(SoulsConvertor_Open)==null):   " + (transform.Find("SoulsConvertor_Open")==null));
                _particeSystem = transform.Find("SoulsConvertor_Open").GetComponent<ParticleSystem>();
            }
            return _particeSystem;
        }
    }
    
    private ParticleSystem souls
    {
        get
        {
            if (_souls == null)
            {
                _souls = transform.Find("Bg/Souls").GetComponent<ParticleSystem>();
            }
            return _souls;
        }
    }

    

    #endregion
    #region Private Methods

    private ParticleSystem soulsConvertorGot{
        get{
            if(_soulsConvertorGot == null){
                _soulsConvertorGot = transform.Find("SoulsConvertor_Got").GetComponent<ParticleSystem>();
            }
            return _soulsConvertorGot;
        }
    }

    private void InitSouls()
    {
    }
    #endregion

    #region delegate

    #endregion

    #endregion

    #region public variable

    /// <summary>
    /// Vertical scale of the energy bar at each tier, 0 through 4. Each entry pairs with the entry
    /// of the same index in _targets.
    /// </summary>
    private float[] barLengths = new[] {0f, 0.115f, 0.34f, 0.69f, 1.21f};

    /// <summary>
    /// Souls available for the current fill. InitEnergy replaces this default when the panel is
    /// shown.
    /// </summary>
    private int _totalCount = 1000;

    /// <summary>
    /// Soul totals that mark each tier. Awake replaces these defaults with
    /// ConstantData.halloweenRewardData[0..3], keeping 0 as tier 0.
    /// </summary>
    private int[] _targets = new[] {0, 100, 300, 700, 1000};

    /// <summary>
    /// Sets the animation speed: AddSoul uses 4× it steps per tier, resumeEnergy uses it steps, and
    /// consumeEnergy uses 3× it steps.
    /// </summary>
    private float _divisor = 20f;

    #endregion

    #region private variable

    private Mask _mask;

    private TouchableObject _backButton;

    private ParticleSystem _particeSystem;

    private ParticleSystem _soulsConvertorGot;

    /// <summary>
    /// Number of tiers reached in the current fill, 0 to 4. AddSoul increases it; consumeEnergy and
    /// InitEnergy reset it.
    /// </summary>
    private int _soulIndex;

    private bool _isPress;

    private bool _energyButtonCanTouch = true;

    private float _currentCount;

    private float _ownCount;

    /// <summary>
    /// _lastScale and _lastCurrentCount form a checkpoint at the last tier reached. resumeEnergy
    /// rolls back to it when the button is released.
    /// </summary>
    private float _lastScale;

    private float _lastCurrentCount;

    private float _lastOwnCount;

    /// <summary>
    /// Handshake flag: consumeEnergy sets it when the drain ends, and GetReward polls it each
    /// frame.
    /// </summary>
    private bool _getReward;

    private Commodity _commodity;

    private Vector3 _headLastPosition;

    private Vector3 _headBottomLasePosition;

    /// <summary>
    /// True while a reward is on display. The next go click then closes the head and hands out the
    /// reward instead of starting a new exchange.
    /// </summary>
    private bool _hasGot;

    #endregion

    void Awake()
    {
        _targets = new[] {0, ConstantData.halloweenRewardData[0], ConstantData.halloweenRewardData[1], ConstantData.halloweenRewardData[2], ConstantData.halloweenRewardData[3]};
        RefreshStatus();
        
        Log.Warn("energy button is null:  "+ (energyButton == null));
        // Back is ignored while an exchange animation plays, because GetReward sets
        // GameGlobal.isAnimationPlay until PlayGetAnimation clears it.
        back.SetClickEvent(delegate {
            if (!GameGlobal.isAnimationPlay && GameGlobal.isBackEnable) {
                Hide();
            }
        });
        energyButton.delegateDownEvent = delegate
                                         {
                                             Log.Normal("energy button down:   " + _ownCount);
                                             // Filling starts only when the player has souls left
                                             // to pour; otherwise a no-soul dialog opens.
                                             if (_ownCount > 0f)
                                             {
                                                 _isPress = true;
                                                 StartCoroutine(AddSoul());
                                             }

                                             else
                                             {
                                                 ConfirmWindow.GetInstance().InitialWindow(StaticData.textSettings.HALLOWEEN_TIPS_NO_SOUL,null);
                                             }
                                         };

        energyButton.delegateUpEvent = delegate {
                                           // Any release clears _hasGot, so a later go click runs
                                           // a new exchange instead of re-collecting.
                                           _hasGot = false;
                                           Log.Normal("up" + _isPress);
                                           if (_isPress)
                                           {
                                               _isPress = false;
                                               SoundManager.GetInstance().Stop();
                                               StartCoroutine(resumeEnergy());
                                           }
                                       };

        goButton.SetClickEvent(delegate{
                                   // Collect path: hides the reward visuals and moves the head
                                   // back to its closed positions, the same ones EndOfShow uses.
                                   if(_hasGot){
                                       soulsConvertorGot.gameObject.SetActive(false);
                                       rewardImage.gameObject.SetActive(false);
                                       rewardName.gameObject.SetActive(false);
                                       iTween.MoveTo(head,iTween.Hash("y", -55, "time", 0.3f, "easetype", iTween.EaseType.linear));
                                       iTween.MoveTo(headBottom, iTween.Hash("y", -130, "time", 0.3f, "easetype", iTween.EaseType.linear));
                                       
                                       if (_commodity.CommodityType == CommodityType.Gun)
                                       {
                                           ConfirmWindow.GetInstance().InitialWindow(StaticData.textSettings.GET_NEW_GUN, delegate
                                           {
                                               ConfirmWindow.GetInstance().SetCloseButtonState(true);
                                               MenuManager.menuState = MenuSceneState.GunDialogShow;
                                               // Category from the gun's SubId. For example, 2305
                                               // gives 2305 % 1000 = 305, then 305 / 100 = 3, then
                                               // 3 − 1 = 2.
                                               GunDialogManager.defaultCategory = (GunCategory)(_commodity.SubId % 1000 / 100 - 1);
                                               LoadingView.LoadLevelAsync(SceneType.Menu);
                                           });
                                       } else {
                                           RewardWindowView.GetInstance().ShowReward(_commodity);


                                       }
                                       _hasGot = false;
                                   }else {
                                       BeginExchange();    
                                   }
                               });
        ShowTutorial();
    }

    private void RefreshStatus()
    {
        energyFullLamp.SetActive(false);
        rewardImage.gameObject.SetActive(false);
        energyBarWrapper.transform.localScale = new Vector3(1,0f,1);
        circle.SetImageRegion(circleTexture[0]);
        particleSystem.gameObject.SetActive(false);
        soulsConvertorGot.gameObject.SetActive(false);
    }

    private void BeginExchange()
    {
        // Nothing is sent when the bar is empty.
        if (_currentCount > 0f)
        {
            SoundManager.GetInstance().Play("halloween_shock");
            // Sends the highest tier reached, counted from zero. After two tiers _soulIndex is 2,
            // so the request uses 1.
            NetworkCenter.ExchangeRewards(CostType.SoulStone, _soulIndex - 1, delegate(ResponseOnExchange obj)
                {
                    if (obj.Result)
                    {
                        DataAnalysis.ExchangeSoul(_soulIndex - 1);
                        goButton.isTouchAble = false;
                        _getReward = false;
                        pipe.Play();
                        _commodity = obj.Commodity;
                        // The server's remaining amount becomes the soul total, which
                        // PlayGetAnimation later feeds into InitEnergy.
                        UserInformation.zombieSoulAmount = obj.LeftAmount;
                        StartCoroutine(consumeEnergy());
                        // Positions are saved before the ping-pong shake starts, so GetReward can
                        // put both parts back exactly once the shake stops.
                        _headLastPosition = head.transform.position;
                        _headBottomLasePosition = _headBottom.transform.position;
						iTween.ShakePosition(head, iTween.Hash("x", 4,"y",4, "looptype", iTween.LoopType.pingPong));
                        iTween.ShakePosition(headBottom, iTween.Hash("x", -4,"y",-4, "looptype", iTween.LoopType.pingPong));
                        // Runs alongside consumeEnergy and waits for it through _getReward.
                        StartCoroutine(GetReward());
                    }
                    else
                    {
                        ConfirmWindow.GetInstance().InitialWindow("Exchange failed!", null);
                        goButton.isTouchAble = true;
                    }
                });
        }
    }

    private IEnumerator GetReward()
    {
        // Stays true until PlayGetAnimation finishes. Back presses are blocked meanwhile, and the
        // energy button stays off.
        GameGlobal.isAnimationPlay = true;
        energyButton.GetComponent<TouchableObject>().isTouchAble = false;
        // Yields one frame per check until consumeEnergy reports the drain is done.
        while (!_getReward)
        {
            yield return true;
        }
        iTween.Stop(head);
        iTween.Stop(headBottom);
        head.transform.position = _headLastPosition;
        headBottom.transform.position = _headBottomLasePosition;
        pipe.Stop();
        particleSystem.gameObject.SetActive(true);
        particleSystem.Play();
        SoundManager.GetInstance().Play("halloween_reward");
        StartCoroutine(PlayGetAnimation());
    }

    private IEnumerator PlayGetAnimation(){
        // The reward is added to local shop data before any visuals play.
        ShopData.AddRewards(_commodity,_commodity.GunUid);
        // Opens the head: the top rises to y 110 and the bottom drops to −160 over 0.3 s, matching
        // the wait below.
        iTween.MoveTo(head,iTween.Hash("y", 110, "time", 0.3f, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(headBottom, iTween.Hash("y", -160, "time", 0.3f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.3f);
        rewardImage.gameObject.SetActive(true);
        rewardImage.SetImageRegion(ShopData.GetCommodityImage(_commodity));
        rewardName.text = ShopData.GetNameById(_commodity.SubId, _commodity.Amount);
        if (_commodity.CommodityType == CommodityType.Gun)
        {
            rewardName.textMesh.Color = ShopData.GetGunNameColor(_commodity.Amount);
        }
        else
        {
            rewardName.textMesh.Color = Color.white;
        }
        yield return new WaitForSeconds(1f);
        rewardName.gameObject.SetActive(true);
        rewardName.transform.localPosition = new Vector3(0,80,-15) ;
        yield return StartCoroutine(AnimationForCoroutine.StarFlashIn(rewardName.gameObject, 4, 0.5f));
        // Resets the counters from the soul total the server returned, ready for the next fill.
        InitEnergy(UserInformation.zombieSoulAmount);
        circle.gameObject.SetActive(false);
        soulsConvertorGot.gameObject.SetActive(true);
        soulsConvertorGot.Play();
        yield return new WaitForSeconds(0.5f);
        energyButton.GetComponent<TouchableObject>().isTouchAble = true;
        goButton.isTouchAble = true;
        // The next go click now takes the collect path.
        _hasGot = true;
        GameGlobal.isAnimationPlay = false;
    }

    private IEnumerator AddSoul()
    {
        SoundManager.GetInstance().Play("halloween_reload");
        soulsConvertorGot.gameObject.SetActive(false);
        rewardImage.gameObject.SetActive(false);
        rewardName.gameObject.SetActive(false);
       iTween.MoveTo(head,iTween.Hash("y", -55, "time", 0.3f, "easetype", iTween.EaseType.linear));
       iTween.MoveTo(headBottom, iTween.Hash("y", -130, "time", 0.3f, "easetype", iTween.EaseType.linear));
        Log.Normal("total count:   " + _totalCount);
        // Stops when the button is released, all souls are in, the player has no souls, or all
        // four tiers are reached.
        while (_currentCount < _totalCount && _isPress && _totalCount > 0 && _soulIndex < 4)
        {
            Log.Normal("is press :  " + _isPress);
            // Each tick adds one eightieth of the current tier's span at the default divisor. With
            // tiers 0 and 100 that is 1.25 souls per 0.01 s tick, so 80 ticks fill tier 1. The bar
            // grows by 0.115/80 per tick over the same ticks.
            _currentCount += (_targets[_soulIndex + 1] - _targets[_soulIndex]) / (_divisor * 4);
            _ownCount = _totalCount - _currentCount;
            RefreshEnergyText();
            energyBarWrapper.transform.localScale += new Vector3(0, (barLengths[_soulIndex + 1] - barLengths[_soulIndex]) / (_divisor * 4), 0);
            yield return new WaitForSeconds(0.01f);
            // Only i equal to _soulIndex can match, so at most one tier is crossed per tick. The
            // count snaps to the exact tier value, and the checkpoint is recorded for
            // resumeEnergy.
            for (int i = 0; i < 4; i++)
            {
                if (_currentCount >= _targets[i + 1] && _soulIndex == i)
                {
                    _soulIndex++;
                    _lastScale = barLengths[i + 1];
                    _currentCount = _targets[i + 1];
                    _lastOwnCount = _ownCount;
                    _lastCurrentCount = _currentCount;
                    RefreshEnergyText();
                    StartCoroutine(Blink(i));
                    break;
                }
            }
        }
    }

    private IEnumerator resumeEnergy()
    {
        // Values captured at release fix the step size, so the rollback takes about _divisor equal
        // steps.
        float scale = energyBarWrapper.transform.localScale.y;
        float count = _currentCount;
        float ownCount = _ownCount;
        // The go button is blocked while the bar rolls back, so an exchange cannot start on a
        // half-filled tier.
        goButton.isTouchAble = false;
        // Pressing again stops the rollback and lets AddSoul resume from the current value.
        while (_currentCount > _lastCurrentCount && !_isPress && _totalCount > 0)
        {
            // For example, a scale of 0.2 with checkpoint 0.115 shrinks 0.00425 per step for 20
            // steps of 0.02 s.
            energyBarWrapper.transform.localScale -= new Vector3(0, (scale - _lastScale) / _divisor, 0);
            _currentCount -= (count - _lastCurrentCount) / _divisor;
            _ownCount = _totalCount - _currentCount;
            RefreshEnergyText();
            yield return new WaitForSeconds(0.02f);
        }
        // Snaps to the checkpoint, which removes any float remainder left by the stepwise
        // rollback.
        if (_totalCount > 0)
        {
            energyBarWrapper.transform.localScale = new Vector3(1, _lastScale, 1);
            _currentCount = _lastCurrentCount;
            RefreshEnergyText();
        }
        goButton.isTouchAble = true;
    }

    private IEnumerator consumeEnergy()
    {
        float scale = energyBarWrapper.transform.localScale.y;
        float count = _currentCount;
        while (_currentCount > 0)
        {
            // The drain runs in 60 steps of 0.02 s at the default divisor, about 1.2 s.
            // RefreshCurrentCount clamps the count at 0 so the loop ends.
            energyBarWrapper.transform.localScale -= new Vector3(0, scale / (_divisor * 3), 0);
            _currentCount -= count / (_divisor * 3);
            RefreshCurrentCount();
            yield return new WaitForSeconds(0.02f);
        }
        // Rounds the remaining souls down to a multiple of 10, so 347 becomes 340.
        _totalCount = (int)(_ownCount / 10) * 10;
        _getReward = true;
        _soulIndex = 0;
        _lastCurrentCount = 0;
        _lastScale = 0;
    }

    /// <summary>
    /// Called with i equal to the tier just reached minus one. AddSoul has already increased
    /// _soulIndex, so _soulIndex is i + 1 here.
    /// </summary>
    private IEnumerator Blink(int i)
    {
        circle.gameObject.SetActive(true);
        SoundManager.GetInstance().Play("halloween_eye_blink");
        circle.SetImageRegion(circleTexture[i]);
        eyes.GetComponent<Sprite>().SetImageRegion(eyesTexture[i]);
        iTween.ScaleTo(energyBarWrapper, new Vector3(1, barLengths[_soulIndex], 1), 0.1f); 
        // Snaps the count to the tier value in case the tick overshot it.
        _currentCount = _targets[_soulIndex];
        StartCoroutine(AnimationForCoroutine.RectMeshFadeIn(energyFullLamp.transform, 0.1f, 0f, 1f));
        yield return StartCoroutine(AnimationForCoroutine.RectMeshFadeIn(eyes.transform, 0.1f, 0.01f,1f));
        StartCoroutine(AnimationForCoroutine.RectMeshFadeOut(energyFullLamp.transform, 0.1f, 1f, 0f));
        yield return new WaitForSeconds(0.1f);
        yield return StartCoroutine(AnimationForCoroutine.RectMeshFadeOut(eyes.transform, 0.3f, 1f, 0.01f));
    }

    /// <summary>
    /// Starts a fresh fill with every owned soul still outside the bar.
    /// </summary>
    private void InitEnergy(int ownEnergy)
    {
        Log.Normal("============own energy:  " + ownEnergy);
        _currentCount = 0;
        _totalCount = ownEnergy;
        _ownCount = ownEnergy;
        currentAmountText.text = string.Empty + _currentCount;
        soulAmountText.text = string.Empty +_ownCount;
        _soulIndex = 0;
        _lastCurrentCount = 0;
        _lastScale = 0;
    }

    public void RefreshEnergyText()
    {
        RefreshCurrentCount();
        RefreashSoulAmount();
    }

    private void RefreshCurrentCount()
    {
        // Clamps the count to the range 0 to _totalCount before showing it truncated to an
        // integer.
        if (_currentCount >= _totalCount)
        {
            _currentCount = _totalCount;
        }
        if (_currentCount <= 0)
        {
            _currentCount = 0;
        }
        currentAmountText.text = string.Empty + (int)_currentCount;
    }

    private void RefreashSoulAmount()
    {
        // Remaining souls use the same truncated count, so both labels always add up to
        // _totalCount.
        soulAmountText.text = string.Empty +(_totalCount - (int)_currentCount);
    }

    public void Show()
    {
        RefreshStatus();
        isOpen = true;
        rewardImage.gameObject.SetActive(false);
        // Lets the shared back handling close this panel.
        BackController.hideWindow = Hide;
        transform.position = new Vector3(0, 500, -300);
        gameObject.SetActive(true);
        mask.gameObject.SetActive(true);
        particleSystem.gameObject.SetActive(false);
        // Slides in from y 500 to −50. iTween calls EndOfShow by name when the move completes, so
        // that method must keep its name.
        iTween.MoveTo(gameObject, iTween.Hash("y", -50, "easetype", iTween.EaseType.easeOutBack, "time", 0.4f, "oncomplete", "EndOfShow"));
        InitEnergy(UserInformation.zombieSoulAmount);
    }

    private void EndOfShow(){
        iTween.MoveTo(head,iTween.Hash("y", -55, "time", 0.3f, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(headBottom, iTween.Hash("y", -130, "time", 0.3f, "easetype", iTween.EaseType.linear));
    }

    public void Hide()
    {
        // iTween calls EndOfHide by name after the slide out, and that method deactivates the
        // panel.
        iTween.MoveTo(gameObject, iTween.Hash("y", 550, "easetype", iTween.EaseType.easeInBack, "time", 0.4f, "oncomplete", "EndOfHide"));
    }

    public void EndOfHide()
    {
        mask.gameObject.SetActive(false);
        isOpen = false;
        gameObject.SetActive(false);
    }

    private void ShowTutorial(){
        // Shown once the souls reach the first tier, which the hold hint below waits for.
        if(PlayerPrefControler.firstInHalloweenShop==0 && UserInformation.zombieSoulAmount >= _targets[1]){
            TutorialMask.GetInstance().Show(PersonType.COMMANDER,StaticData.textSettings.TUTORIAL_HALLOWEEN_ARRAY[5],string.Empty,delegate {
                ShowHoldHand();
            },true);
        }
    }

    private void ShowHoldHand(){
        holdArrow.SetActive(true);
        GuideMask.GetInstance().Show(PersonType.COMMANDER,false,energyButton.rectangle, StaticData.textSettings.TUTORIAL_HALLOWEEN_ARRAY[6], delegate {
            holdArrow.SetActive(false);
            // The hint repeats until the player reaches at least one tier. Only then does it point
            // at the go button and save the flag.
            if(_soulIndex == 0){
                ShowHoldHand();
                return;
            }
            GuideMask.GetInstance().Show(PersonType.COMMANDER,false,goButton.rectangle,StaticData.textSettings.TUTORIAL_HALLOWEEN_ARRAY[7],null);
            PlayerPrefControler.firstInHalloweenShop = 1;
            PlayerPrefControler.SavePrefs();
        });
    }
}
