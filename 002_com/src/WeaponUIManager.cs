/*
 * Builds the weapon tech screen. Awake localizes the five property labels, creates five
 * WeaponUpgradeItemView rows from a prefab under peopertyWrapper and wires the four category
 * icons. Choosing a category writes GameGlobal.currentGunCategory, which each row reads in
 * RefreshProperty, and restarts the slide-in and the gun image swap. Rows refresh on background
 * taps and on CommonUIControler's refresh event, which is subscribed in Awake and removed in
 * OnDestroy. A chained first-visit tutorial runs unless weaponLevel[0, 0] is already above zero.
 */
using com.lantevan.glcore;
using com.lantevan.gun;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class WeaponUIManager : BaseMonoBehaviour
{
    /// <summary>
    /// Indexed by GunCategory, one image per category icon.
    /// </summary>
    public TextureRegion[] gunImages = new TextureRegion[4];
    public TouchableObject bg;
    public TouchableObject[] icons = new TouchableObject[4];
    public GameObject selectedAnimation;
    public GameObject peopertyWrapper;
    public WeaponUpgradeAnimationView upgradeAnimation;
    public GameObject prefabWeaponProperty;
    public NativeTextSprite gunCategory;
    public Sprite gunImage;
    public Sprite imageBottomLight;
    public GameObject textLight;
    public AudioClip ordnanceMusic;
    /// <summary>
    /// Label i names the row that Awake creates for (GunProperty)i.
    /// </summary>
    public NativeTextSprite[] proNameText = new NativeTextSprite[5];

    private List<WeaponUpgradeItemView> _propertys;
    private GunCategory _gunCategoty;
    private GunProperty _gunProperty;
    private int changeCategory;

    private void Awake ()
    {
        peopertyWrapper.transform.localScale = new Vector3 (1f, 1f, 1f);


        proNameText [0].text = StaticData.textSettings.DAMAGE;
        proNameText [1].text = StaticData.textSettings.FIRE_RATE;
        proNameText [2].text = StaticData.textSettings.CLIP_SIZE;
        proNameText [3].text = StaticData.textSettings.RELOAD_RATE;
        proNameText [4].text = StaticData.textSettings.SPECIALITY;


        gunCategory.transform.localPosition = new Vector3 (0, 18, -1);

        MusicManager.GetInstance ().PlayMusic (ordnanceMusic, 0.3f);


        _propertys = new List<WeaponUpgradeItemView> ();

        // Tapping the background refreshes every row, which takes any row out of upgrade mode.
        bg.SetClickEvent (() => { RefreshUpgradeButton (); });

        for (int i = 0; i < 5; ++i)
        {
            WeaponUpgradeItemView instance =
                (Instantiate (prefabWeaponProperty) as GameObject).GetComponent <WeaponUpgradeItemView> ();
            // Row 1 steps 63 units instead of 64, so the rows sit at y 141.7, 78.7, 13.7, -50.3
            // and -114.3.
            if (i == 1)
            {
                instance.transform.position = new Vector3 (144.5f, 141.7f - 63f*i, -4f);
            }
            else
            {
                instance.transform.position = new Vector3 (144.5f, 141.7f - 64f*i, -4f);
            }

            _propertys.Add (instance);
            // InitialProperty already refreshes the row, using whatever category GameGlobal holds
            // at this point.
            instance.InitialProperty ((GunProperty) i);

            instance.upgradeAnimation = upgradeAnimation;

            // Setting parent keeps the world position assigned above.
            instance.transform.parent = peopertyWrapper.transform;
        }

        for (int i = 0; i < 4; ++i)
        {
            // Copies the index so each closure keeps its own value instead of sharing the loop
            // variable.
            int temp = i;
            icons [temp].SetClickEvent (delegate
            {
                SoundManager.GetInstance ().Play ("button", 1);
                GameGlobal.currentGunCategory = (GunCategory) temp;

                StartCoroutine (AnimationForCoroutine.RectMeshFadeIn (gunCategory.transform, 0.1f, 0, 1));
                RefreshGunProperty (GameGlobal.currentGunCategory);
            });
        }

        RefreshGunProperty (GameGlobal.currentGunCategory);

        CommonUIControler.eventOnRefreshUpgradeButton += RefreshUpgradeButton;

        ShowTutorials ();
    }

    private void RefreshUpgradeButton ()
    {
        for (int i = 0; i < _propertys.Count; ++i)
        {
            _propertys [i].RefreshProperty ();
        }
    }

    private void RefreshGunProperty (GunCategory catergory)
    {
        // Moves the selection marker under the chosen icon, 60 units below it.
        selectedAnimation.transform.parent = icons [(int) catergory].transform;
        selectedAnimation.transform.localPosition = new Vector3 (0, -60, -1);


        StartCoroutine (AnimationForCoroutine.RectMeshFadeIn (gunCategory.transform, 0.1f, 0, 1));

        gunCategory.text = StaticData.textSettings.GUN_CAREGORY_ARRAY [(int) catergory];

        // Halves the label's x scale for German, French and Italian.
        if (StaticData.language == SystemLanguage.German.ToString () ||
            StaticData.language == SystemLanguage.French.ToString () ||
            StaticData.language == SystemLanguage.Italian.ToString ())
        {
            gunCategory.transform.SetLocalScaleX (0.5f);
        }

        StartCoroutine (CorOnChangeGun ());


        for (int i = 0; i < _propertys.Count; ++i)
        {
            _propertys [i].RefreshProperty ();
        }
    }

    private IEnumerator CorOnChangeGun ()
    {
        // Stops a slide that is still running, so a quick category switch restarts the slide from
        // the right.
        iTween.Stop (peopertyWrapper);

        yield return 0;
        peopertyWrapper.transform.position = new Vector3 (555f, 10f, -2f);
        // After a one-frame wait, the wrapper jumps to x 555 and slides to x 155 over 0.9 s.
        iTween.MoveTo (peopertyWrapper, new Vector3 (155, 10, -2), 0.9f);


        // Shrinks the gun image over 0.2 s, swaps the texture while it is at scale 0, then grows
        // it over 0.3 s.
        iTween.ValueTo (gameObject,
            iTween.Hash ("from", 1,
                "to", 0,
                "time", 0.2f,
                "easetype", iTween.EaseType.linear,
                "onupdate", "OnImageScale"));
        yield return new WaitForSeconds (0.2f);

        // Reads the category at swap time, so the latest selection wins.
        gunImage.SetImageRegion (gunImages [(int) GameGlobal.currentGunCategory]);

        iTween.ValueTo (gameObject,
            iTween.Hash ("from", 0,
                "to", 1,
                "time", 0.3f,
                "easetype", iTween.EaseType.linear,
                "onupdate", "OnImageScale"));

        yield return new WaitForSeconds (0.3f);
    }

    /// <summary>
    /// iTween calls this by name with t between 0 and 1: scale is t, y runs from -170 at t 0 to -40
    /// at t 1, and the bottom light's alpha is t.
    /// </summary>
    private void OnImageScale (float t)
    {
        gunImage.transform.localScale = new Vector3 (t, t, 1);
        gunImage.transform.localPosition = new Vector3 (0, -170 + 130*t, -1);
        imageBottomLight.meshWrapper.Color = new Color (1, 1, 1, t);
    }

    private void ShowTutorials ()
    {
        // firstInWeapon 0 means the tutorial has not been seen; it is set to 1 both in memory and
        // in PlayerPrefs.
        if (PlayerPrefControler.firstInWeapon == 0)
        {
            // A player who has already upgraded weaponLevel[0, 0] is treated as past the tutorial.
            if (UserInformation.weaponLevel [0, 0] > 0)
            {
                PlayerPrefControler.firstInWeapon = 1;
                PlayerPrefs.SetInt ("firstInWeapon", 1);
            }
            else
            {
                // Four steps chained through callbacks: two dialogs, then guide masks over row 0's
                // upgrade button and cost button.
                TutorialMask.GetInstance ().Show (PersonType.SERGEANT,
                    TutorialsControler.gunTecTutorialText [0][0], TutorialsControler.gunTecTutorialText [0][1],
                    () =>
                    {
                        TutorialMask.GetInstance ().Show (PersonType.COMMANDER,
                            TutorialsControler.gunTecTutorialText [1][0], TutorialsControler.gunTecTutorialText [1][1],
                            () =>
                            {
                                GuideMask.GetInstance ().Show (PersonType.SERGEANT, false,
                                    _propertys [0].upgradeButton.rectangle,
                                    TutorialsControler.gunTecTutorialText [2][0],
                                    () =>
                                    {
                                        GuideMask.GetInstance ().Show (PersonType.SERGEANT, false,
                                            _propertys [0].costButton.rectangle,
                                            TutorialsControler.gunTecTutorialText [3][0], () => { });
                                    });
                            });
                    });
            }
        }
    }

    private void OnDestroy ()
    {
        // Unsubscribes so the event no longer calls into this destroyed object.
        CommonUIControler.eventOnRefreshUpgradeButton -= RefreshUpgradeButton;
    }
}
