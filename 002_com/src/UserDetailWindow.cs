/*
 * Shows the player profile panel. Awake wires the labels, buttons and listeners. Show refreshes
 * every field through Initial and slides the panel from y 500 down to 0; Hide slides it back up
 * and lets EndOfHide deactivate it. Initial also reruns whenever UserInfoListeners reports a
 * profile change or a Facebook logout, until OnDestroy unsubscribes it. Between Show and
 * EndOfHide, BackController has hasWindowOpen set and Hide as its back action.
 */
using UnityEngine;

public class UserDetailWindow : MonoBehaviour
{
    public NativeTextSprite gameIDText;

    public NativeTextSprite userName;

    public NativeTextSprite userLevel;

    public NativeTextSprite userId;

    public NativeTextSprite coins;

    public NativeTextSprite diamonds;

    public NativeTextSprite crystals;

    public NativeTextSprite friendPoints;

    public NativeTextSprite warPoint;

    public ImageSwitch titleImage;

    public NativeTextSprite titleLevel;

    public NativeTextSprite titleName;

    public TouchableObject faceBookButton;

    public TouchableObject closeButton;

    /// <summary>
    /// Holds one entry per equipped-weapon slot; Initial reads exactly four.
    /// </summary>
    public Sprite[] gunList = new Sprite[4];

    public static bool isActive = false;

    private NativeTextSprite _headText;

    private ImageSwitch _image;

    private Mask _mask;

    /// <summary>
    /// Finds the child named "Image" on first use and caches its ImageSwitch.
    /// </summary>
    private ImageSwitch image
    {
        get
        {
            if (_image == null)
            {
                _image = transform.Find("Image").GetComponent<ImageSwitch>();
            }
            return _image;
        }
    }

    private void Awake()
    {
        isActive = false;
        // gameIDText is public, but Awake replaces it with the "ID" child's component.
        gameIDText = transform.Find("ID").GetComponent<NativeTextSprite>();
        gameIDText.text = StaticData.textSettings.GAME_ID;

        _headText = transform.Find("TopText").GetComponent<NativeTextSprite>();
        _headText.text = StaticData.textSettings.TITLE_INFORMATION;
        _mask = transform.Find("Mask").GetComponent<Mask>();
        _mask.gameObject.SetActive(false);
        // The panel starts at y 500, the same height Hide tweens it back to.
        gameObject.transform.position = new Vector3(0, 500f, -300f);
        closeButton.SetClickEvent((() => { Hide(); }));
        // After the Facebook login callback fires, the button hides and the BootStrap scene loads
        // through LoadingView.
        faceBookButton.SetClickEvent(() =>
                                        {
                                            FacebookManager.instance.FBLogin(() =>
                                                                                 {
                                                                                     faceBookButton.gameObject.SetActive(false);
                                                                                     LoadingView.LoadLevelAsync(SceneType.BootStrap, null);
                                                                                 });
                                        });
        // Both events rebuild the whole panel. OnDestroy removes these same handlers so a
        // destroyed panel is not called.
        UserInfoListeners.delegateUserinfoChange += Initial;
        UserInfoListeners.delegateUserLogoutFB += Initial;
    }

    private void Hide()
    {
        iTween.MoveTo(gameObject,
                        iTween.Hash("y", 500, "easetype", iTween.EaseType.easeInBack, "time", 0.4f, "oncomplete", "EndOfHide","ignoretimescale",true));
        _mask.FadeOutAnimation(0.5f);
    }

    private void OnDestroy()
    {
        UserInfoListeners.delegateUserinfoChange -= Initial;
        UserInfoListeners.delegateUserLogoutFB -= Initial;
    }

    private void Initial()
    {
        // The Facebook picture is used only when logged in and the image has arrived. Otherwise
        // the default avatar shows and the login button is offered.
        if (NetWorkData.facebookLogin == 1)
        {
            if (NetWorkData.FBImage != null && NetWorkData.facebookLogin == 1)
            {
                TextureRegion region = new TextureRegion();
                region.Init(NetWorkData.FBImage, ShaderAssetManager.GetShader("UnlitTransparentVertexColor"));
                image.SetFBImage(region);
                faceBookButton.gameObject.SetActive(false);
            }
            else
            {
                image.SetImage(UserInformation.defaultImageIndex);
                faceBookButton.gameObject.SetActive(true);
            }
        }
        else
        {
            image.SetImage(UserInformation.defaultImageIndex);
            faceBookButton.gameObject.SetActive(true);
        }
        // With no current title, the title fields keep whatever they showed before.
        if (UserInformation.currentTitle != null)
        {
            int titleIndex = UserInformation.currentTitle.Id;
            titleImage.SetImage(titleIndex);
            // The shown name ends up as TITLE_NAME_ARRAY at the same Id, because the next line
            // overwrites this one.
            titleName.text = ((TitleType)titleIndex).ToString();
            titleName.text = StaticData.textSettings.TITLE_NAME_ARRAY[titleIndex];
            titleLevel.text = "Lv. " + UserInformation.currentTitle.Level.ToString();
        }

        userName.text = UserInformation.nickName;
        // The user ID is written into 4 bytes and shown as z-base-32 text, not as a decimal
        // number.
        byte[] idBytes = new byte[4];
        IDEncrypt.IDEncrypt.toByteArray(idBytes, 0, UserInformation.userID, 4);
        string idStr = IDEncrypt.ZBase32Encoder.Encode(idBytes);
        userId.text = idStr;
        userLevel.text = "Lv. " + UserInformation.level;
        friendPoints.text = UserInformation.friendPoints.ToString();
        coins.text = UserInformation.coins.ToString();
        diamonds.text = UserInformation.diamond.ToString();
        crystals.text = UserInformation.upgradeStones.ToString();
        // Shows current over full war points, for example "12/30".
        warPoint.text = UserInformation.warPoint.ToString() + "/" + UserInformation.fullWP;
        // Reads a fixed four slots. A UID of -1 means the slot is empty, and a UID that
        // GetGunIdByUid maps to -1 also leaves the icon hidden.
        for (int i = 0; i < 4; i++)
        {
            if (GameGlobal.currentGunsUId[i] != -1)
            {
                gunList[i].gameObject.SetActive(false);
                int gunID = UserInformation.GetGunIdByUid(GameGlobal.currentGunsUId[i]);
                if (gunID == -1)
                {
                    gunList[i].gameObject.SetActive(false);
                }
                else
                {
                    // The icon depends on the gun's level as well as its ID.
                    TextureRegion tmpTexture = StaticData.GetGunData(gunID).GetTexture(UserInformation.GetGunLevelByUid(GameGlobal.currentGunsUId[i]));
                    gunList[i].SetImageRegion(tmpTexture);
                    gunList[i].gameObject.SetActive(true);
                }
            }
            else
            {
                gunList[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// The open-window flag, the mask and the panel are turned off only after the slide-out ends.
    /// </summary>
    private void EndOfHide()
    {
        BackController.hasWindowOpen = false;
        _mask.gameObject.SetActive(false);
        gameObject.SetActive(false);
    }

    public void Show()
    {
        // The panel is activated before Initial and the tweens run on it.
        gameObject.SetActive(true);
        BackController.hasWindowOpen = true;
        BackController.SetBackEvent(Hide);
        Initial();
        SoundManager.GetInstance().Play("button", 1f);
        _mask.FadeInAnimation(0.5f, 0f, 0.7f);
        // easeOutBack overshoots y 0 slightly before settling, and ignoretimescale keeps the slide
        // running while time is paused.
        iTween.MoveTo(gameObject,
                      iTween.Hash("y", 0, "easetype", iTween.EaseType.easeOutBack, "time", 0.4f,"ignoretimescale",true));
    }
}
