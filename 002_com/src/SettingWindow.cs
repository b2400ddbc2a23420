/*
 * Drives the settings popup. Awake finds child buttons by name, sets their localized texts and
 * wires handlers for account linking, rating, email, a like page, and the sound and music toggles.
 * It also subscribes to static account events, which OnDestroy removes. Each account provider has
 * a connected and a disconnected button, and the handlers switch between the two in step with the
 * login flags in NetWorkData. Show slides the window in behind a fading mask and binds Hide as the
 * back action once the slide ends; Hide slides it out and EndOfHide deactivates it.
 */
using UnityEngine;

public class SettingWindow : MonoBehaviour
{
    private TouchableObject _likeButton;
    private NativeTextSprite _title;
    private BaseButton _close;
    private BaseButton _outGame;
    private BaseButton _fbDis;
    private BaseButton _fb;
    private TouchableObject _fbLike;
    private BaseButton _googleBt;
    private BaseButton _googleDisBt;
    private BaseButton _amazonDisBt;
    private BaseButton _amazonBt;
    private BaseButton _email;
    private BaseButton _rate;
    private BaseButton _sound;
    private BaseButton _music;
    private GameObject _soundStop;
    private GameObject _musicStop;
    private Mask _mask;

    /// <summary>
    /// Show places the window at y = -_offsetY + 20, which is 520, and tweens it down to y = 0.
    /// </summary>
    private float _offsetY = -500f;

    #region RegisterEvent

    private void Awake()
    {
        _title = transform.Find("Title").GetComponent<NativeTextSprite>();
        _title.text = StaticData.textSettings.TITLE_SETTINGS;
        // Titles longer than 10 characters are scaled to 0.7 horizontally. An 11-character title
        // is narrowed; a 10-character one keeps full width.
        if (StaticData.textSettings.TITLE_SETTINGS.Length > 10) {
            _title.transform.SetLocalScaleX(0.7f);
        }
        Log.Normal(" setting window awake");
        // The Init calls must come before the label assignments below, because those read _rate,
        // which InitRate sets. The lazily found buttons resolve on first access either way.
        InitClose();
        InitFb();
        InitialFBLikeButton();
        InitGoogle();
        InitRate();
        InitSound();
        InitMusic();
        InitEmailButton();
        SetUserinfoListener();
        // Cached here; Show looks it up again if it is still null.
        _mask = transform.Find("Mask").GetComponent<Mask>();
        googleBt.transform.Find("Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.CONNECTED_BT;
        googleDisBt.transform.Find("Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.DISCONNECTED_BT;
        fbDis.transform.Find("Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.DISCONNECTED_BT;
        fb.transform.Find("Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.CONNECTED_BT;
        _rate.transform.Find("Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.RATE_BUTTON;
        _likeButton = transform.Find("LikeButton").GetComponent<TouchableObject>();
        _likeButton.transform.Find("Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.LIKE_BUTTON;
        _likeButton.SetClickEvent(delegate {
            SoundManager.GetInstance().Play("common_click");
            LikeWindow.GetInstance().Show();
        });
    }

    void SetUserinfoListener()
    {
        // These are static events, so each += is paired with a -= in OnDestroy. Without that, the
        // events would keep calling into a destroyed window.
        UserInfoListeners.delegateUserinfoChange += HadBindFacebook;
        UserInfoListeners.delegateUserLogoutFB += LogoutFacebook;
        UserInfoListeners.delegateGooglePlusLogon += GoolgeLogon;
        UserInfoListeners.delegateGooglePlusLogout += GoogleLogout;
    }

    void OnDestroy()
    {
        UserInfoListeners.delegateUserinfoChange -= HadBindFacebook;
        UserInfoListeners.delegateUserLogoutFB -= LogoutFacebook;
        UserInfoListeners.delegateGooglePlusLogon -= GoolgeLogon;
        UserInfoListeners.delegateGooglePlusLogout -= GoogleLogout;
    }


    /// <summary>
    /// Runs on the user-info change event. It shows the connected Facebook button only when
    /// facebookLogin is 1 and never switches back to the disconnected one. It also logs out of
    /// Google Plus when googleLogin is 0.
    /// </summary>
    void HadBindFacebook()
    {
        if (NetWorkData.facebookLogin == 1) {
            fb.gameObject.SetActive(true);
            fbDis.gameObject.SetActive(false);
        }
        if (NetWorkData.googleLogin == 0) {
            PlusPlugin.Logout();
        }

    }

    /// <summary>
    /// Runs on the Facebook logout event and clears the login flag itself, besides swapping the
    /// buttons.
    /// </summary>
    void LogoutFacebook()
    {
        fb.gameObject.SetActive(false);
        fbDis.gameObject.SetActive(true);
        NetWorkData.facebookLogin = 0;
    }




    void LogonGooglePlus()
    {
        if (NetWorkData.googleLogin == 1) {
            googleBt.gameObject.SetActive(true);
            googleDisBt.gameObject.SetActive(false);
        }

        if (NetWorkData.facebookLogin == 0)
            FacebookManager.instance.FBLogout();
    }


    void LogoutGooglePlus()
    {
        NetWorkData.googleLogin = 0;
        googleBt.gameObject.SetActive(false);
        googleDisBt.gameObject.SetActive(true);
    }

    /// <summary>
    /// Found under _sound on first use, so InitSound must assign _sound before this is read.
    /// </summary>
    private GameObject soundStop
    {
        get {
            if (_soundStop == null) {
                _soundStop = _sound.transform.Find("SoundStop").gameObject;

            }

            return _soundStop;
        }
    }

    private GameObject musicStop
    {
        get {
            if (_musicStop == null) {
                _musicStop = _music.transform.Find("MusicStop").gameObject;
            }

            return _musicStop;
        }
    }






    void InitClose()
    {
        _close = transform.Find("Close").GetComponent<BaseButton>();

        _close.delegateUpEvent = delegate {
            Hide();
        };
    }

    /// <summary>
    /// Found by child name on first use and cached. Unity's null check treats a destroyed object as
    /// null, so a destroyed button would be looked up again.
    /// </summary>
    BaseButton googleBt
    {
        get {
            if (_googleBt == null)
                _googleBt = transform.Find("GoogleButton").GetComponent<BaseButton>();
            return _googleBt;
        }
    }

    BaseButton googleDisBt
    {
        get {
            if (_googleDisBt == null)
                _googleDisBt = transform.Find("GoogleDisButton").GetComponent<BaseButton>();
            return _googleDisBt;
        }
    }

    BaseButton amazonBt
    {
        get {
            if (_amazonBt == null)
                _amazonBt = transform.Find("AmazonButton").GetComponent<BaseButton>();
            return _amazonBt;
        }
    }

    BaseButton amazonDidBt
    {
        get {
            if (_amazonDisBt == null)
                _amazonDisBt = transform.Find("AmazonDisButton").GetComponent<BaseButton>();
            return _amazonDisBt;
        }
    }

    /// <summary>
    /// Hides both Google buttons, then shows the connected or disconnected Amazon button according
    /// to amazonLogin.
    /// </summary>
    void InitAmazon()
    {
        googleBt.gameObject.SetActive(false);
        googleDisBt.gameObject.SetActive(false);
        if (NetWorkData.amazonLogin == 1) {
            amazonDidBt.gameObject.SetActive(false);
            amazonBt.gameObject.SetActive(true);
        } else {
            amazonDidBt.gameObject.SetActive(true);
            amazonBt.gameObject.SetActive(false);
        }
        amazonDidBt.delegateUpEvent = delegate {
            NetWorkMask.GetInstance().Show();

            SoundManager.GetInstance().Play("common_click");
            if (!PlusPlugin.CheckIfSetup()) {
                NetWorkMask.Hide();
            }
            // The first callback shows the connected button, sets amazonLogin and blocks touches
            // on the Facebook connect button. It then reloads: the Test_Qi scene when the tutorial
            // step is 1 or less, otherwise the menu.
            global::AmazonLogon.SetLogonListener(new onLogonListener(delegate {
                amazonBt.gameObject.SetActive(true);
                amazonDidBt.gameObject.SetActive(false);
                NetWorkData.amazonLogin = 1;
                fbDis.GetComponent<TouchableObject>().isTouchAble = false;
                if (TutorialsControler.GetCurrentStep() <= 1)
                    LoadingView.LoadLevelAsync(SceneType.Test_Qi);
                else
                    LoadingView.LoadLevelAsync(SceneType.Menu);
                    
            }, delegate { }, delegate { }));
            global::AmazonLogon.Logon();
        };
        amazonBt.delegateUpEvent = delegate {
            Log.Normal("amazon logou");
            global::AmazonLogon.Logout();
        };
    }

    /// <summary>
    /// Hides both Amazon buttons, then shows the Google button that matches googleLogin, with 0
    /// meaning disconnected.
    /// </summary>
    void InitGoogle()
    {
        amazonBt.gameObject.SetActive(false);
        amazonDidBt.gameObject.SetActive(false);
        if (NetWorkData.googleLogin == 0) {
            googleDisBt.gameObject.SetActive(true);
            googleBt.gameObject.SetActive(false);
        } else {
            googleBt.gameObject.SetActive(true);
            googleDisBt.gameObject.SetActive(false);
        }
        googleDisBt.delegateUpEvent = delegate {
            SoundManager.GetInstance().Play("common_click");
            Log.Normal("PlusPlugin.CheckIfSetup():  " + PlusPlugin.CheckIfSetup());
            if (!PlusPlugin.CheckIfSetup()) {
                NetWorkMask.Hide();
            }
            // On logon, sets googleLogin, blocks touches on the Facebook connect button and
            // reloads the game from the BootStrap scene.
            GooglePlusManager.Logon(delegate {
                Log.Normal("google logon");
                googleBt.gameObject.SetActive(true);
                googleDisBt.gameObject.SetActive(false);
                NetWorkData.googleLogin = 1;

                fbDis.GetComponent<TouchableObject>().isTouchAble = false;
                LoadingView.LoadLevelAsync(SceneType.BootStrap);
            });
        };

        // The connected button only requests logout. Swapping the buttons and clearing the flag
        // are left to GoogleLogout, which is subscribed to the logout event.
        googleBt.GetComponent<TouchableObject>().SetClickEvent(
            delegate(TouchWrapper obj) {
            GooglePlusManager.Logout();
          
        });
    }

    /// <summary>
    /// Handler for the Google Plus logon event; it mirrors the success path of the connect button,
    /// without the scene reload.
    /// </summary>
    void GoolgeLogon()
    {
        googleBt.gameObject.SetActive(true);
        googleDisBt.gameObject.SetActive(false);
        NetWorkData.googleLogin = 1;
    }

    void GoogleLogout()
    {
        NetWorkData.googleLogin = 0;
        googleDisBt.gameObject.SetActive(true);
        googleBt.gameObject.SetActive(false);
    }

    void AmazonLogon()
    {
        amazonBt.gameObject.SetActive(true);
        amazonDidBt.gameObject.SetActive(false);
        NetWorkData.amazonLogin = 1;
    }

    void AmazonLogout()
    {
        Log.Normal("amazon logout");
        NetWorkData.amazonLogin = 0;
        amazonBt.gameObject.SetActive(false);
        amazonDidBt.gameObject.SetActive(true);
    }

    BaseButton fb
    {
        get {
            if (_fb == null)
                _fb = transform.Find("FacebookButton").GetComponent<BaseButton>();
            return _fb;
        }
    }

    BaseButton fbDis
    {
        get {
            if (_fbDis == null)
                _fbDis = transform.Find("FacebookDisButton").GetComponent<BaseButton>();
            return _fbDis;
        }
    }

    /// <summary>
    /// The connected button logs out, and the swap back is left to LogoutFacebook on the logout
    /// event. The disconnected button logs in and, on success, swaps the buttons and reloads from
    /// BootStrap.
    /// </summary>
    void InitFb()
    {
        fb.delegateUpEvent = delegate {
            SoundManager.GetInstance().Play("common_click");
            FacebookManager.instance.FBLogout();
        };

        fbDis.delegateUpEvent = delegate {
            SoundManager.GetInstance().Play("common_click");
            FacebookManager.instance.FBLogin(delegate {
                fbDis.gameObject.SetActive(false);
                fb.gameObject.SetActive(true);
                LoadingView.LoadLevelAsync(SceneType.BootStrap);
            });
        };
        // Initial visibility follows facebookLogin; only the value 1 counts as connected.
        if (NetWorkData.facebookLogin == 1) {
            fb.gameObject.SetActive(true);
            fbDis.gameObject.SetActive(false);
        } else {
            fb.gameObject.SetActive(false);
            fbDis.gameObject.SetActive(true);
        }
    }

    private void InitialFBLikeButton()
    {
        _fbLike = transform.Find("Like").GetComponent<TouchableObject>();
        _fbLike.SetClickEvent(delegate {
            SoundManager.GetInstance().Play("common_click");
            Application.OpenURL("https://www.facebook.com/ZombieEvilSaga");
        });
    }

    void InitEmailButton()
    {
        _email = transform.Find("EmailButton").GetComponent<BaseButton>();
        _email.delegateUpEvent = () => {
            StaticData.SendEmail();
        };
    }

    void InitRate()
    {
        _rate = transform.Find("RateButton").GetComponent<BaseButton>();
        _rate.delegateUpEvent = delegate {
            SoundManager.GetInstance().Play("common_click");
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.lantevan.zew");
            // The rated flag is saved at once, so it persists even if the player leaves the game
            // from the store page.
            PlayerPrefControler.haveRated = 1;
            PlayerPrefControler.SavePrefs();
        };
    }

    void InitSound()
    {
        _sound = transform.Find("SoundButton").GetComponent<BaseButton>();
        // The stop overlay mirrors the mute state: visible means muted. A click flips the overlay,
        // plays the click sound, then passes the new overlay state to SetMute.
        soundStop.SetActive(SoundManager._isSoundClose);
        _sound.delegateUpEvent = delegate {
            if (soundStop.activeSelf) {
                soundStop.SetActive(false);
            } else {
                soundStop.SetActive(true);
            }
            SoundManager.GetInstance().Play("music_button");
            SoundManager.SetMute(soundStop.activeSelf);
        };



    }

    void InitMusic()
    {
        _music = transform.Find("MusicButton").GetComponent<BaseButton>();
        // Same pattern as the sound button, but the new state goes to MusicManager.
        musicStop.SetActive(SoundManager._isMusicClose);
        _music.delegateUpEvent = delegate {
            if (musicStop.activeSelf) {
                musicStop.SetActive(false);
            } else {
                musicStop.SetActive(true);
            }
            SoundManager.GetInstance().Play("music_button");
            MusicManager.GetInstance().SetMute(musicStop.activeSelf);
        };
    }




    #endregion


    #region Window

    public void Show()
    {
        // Cleared again only in EndOfHide, after the slide-out finishes.
        BackController.hasWindowOpen = true;
        Debug.Log("show setting windwo");
        // The slider ad is hidden only when an AdControl instance exists.
        if (AdControl.instance != null) {
            AdControl.instance.HideSliderAd();
        }
        SoundManager.GetInstance().Play("sound_setting");
        gameObject.SetActive(true);
        if (_mask == null)
            _mask = transform.Find("Mask").GetComponent<Mask>();
        _mask.gameObject.SetActive(true);
        _mask.FadeInAnimation(0.5f, 0, 0.7f);
        // Starts at x -190, y 520, z -200. It eases with overshoot down to y 0 over 0.4 s, and
        // iTween calls EndOfShow by name when the tween ends.
        transform.position = new Vector3(-190f, -_offsetY + 20f, -200f);
        iTween.MoveTo(
            gameObject,
            iTween.Hash("y", 0, "easetype", iTween.EaseType.easeOutBack, "time", 0.4f, "oncomplete", "EndOfShow")
        );
    }

    void EndOfShow()
    {
        // Back is bound only after the slide-in completes, so a back press during the animation
        // does not trigger Hide.
        BackController.SetBackEvent(Hide);
    }

    public void Hide()
    {
        // The mask is cleared and hidden at once, while the window takes 0.4 s to ease out to y
        // 500 before EndOfHide runs.
        _mask.ResetAlpha(0f);
        _mask.gameObject.SetActive(false);
        iTween.MoveTo(
            gameObject,
            iTween.Hash("y", 500, "easetype", iTween.EaseType.easeInBack, "time", 0.4f, "oncomplete", "EndOfHide")
        );
    }

    void EndOfHide()
    {
        // Marks no window open and deactivates the object, so the next Show starts from an
        // inactive window.
        BackController.hasWindowOpen = false;
        gameObject.SetActive(false);
    }

    #endregion
}
