/*
 * Drives the gun upgrade panel. Show slides the panel in and passes the chosen GunItem to
 * InitialData, which caches the gun's index in UserInformation.gunsUID, its level and its quality,
 * fills the texts through RefreshGunData and wires the upgrade button. The button reads the costs
 * back from the needCoins and needStones texts, so RefreshGunData must run first; when resources
 * are short, the gems exchange window opens and its callback calls Upgrade. A server-confirmed
 * upgrade increments the shared level entry and runs UpgradeAnimation, which locks both buttons,
 * plays the effects, refreshes the view and may chain into the battle tutorial.
 */
using com.lantevan.glcore;
using com.lantevan.gun;
using UnityEngine;
using System.Collections;

public class GunUpgradeControl : MonoBehaviour
{
    /// <summary>
    /// One star per upgrade level; ShowGunStar lights stars[i] while the level is above i.
    /// </summary>
    public GameObject[]    stars = new GameObject[5];
    public NativeTextSprite title;
    public GameObject      costWrapper;
    public GameObject      fullStar;
    public GameObject      upgradeAnimation;
    public GameObject      upgradeSmokeAnimation;
    public NativeTextSprite description;
    public GoodsGunView gunProView;
    public NativeTextSprite damageAdd;
    public NativeTextSprite specialAdd;
    public NativeTextSprite powerAdd;
    public NativeTextSprite needCoins;
    public NativeTextSprite needStones;
    public Sprite image;
    public NativeTextSprite gunName;
    public TouchableObject backButton;
    public TouchableObject upgradeButton;

    private GunTextureData _gun;
    private int _gunLevel;
    /// <summary>
    /// Position of this gun in UserInformation.gunsUID; used to read and increment this gun's entry
    /// in gunsLevel.
    /// </summary>
    private int _index;
    private int _quality;

    private void Awake ()
    {
        gunProView.Initial (false);
        title.text = StaticData.textSettings.UPGRADE;

        upgradeButton.transform.Find ("Text").GetComponent<NativeTextSprite> ().text
                         = StaticData.textSettings.UPGRADE;

        backButton.SetClickEvent (() => Hide ());
    }

    public void Hide ()
    {
        // When the panel was opened from the mission map, it also returns to the previous level
        // before sliding out.
        if (GameGlobal.toGunDialogFromMissionMap)
        {
            LoadingView.LoadLevelBack ();
        }

        // Slides up to y 500 while ignoring time scale; iTween calls EndOfHide by name when done,
        // which deactivates the panel.
        iTween.MoveTo (gameObject, iTween.Hash ("y", 500, "easetype", iTween.EaseType.easeInBack,
            "time", 0.4f, "oncomplete", "EndOfHide", "ignoretimescale", true));
    }

    private void EndOfHide ()
    {
        gameObject.SetActive (false);
    }

    public void InitialData (GunItem gunItem)
    {
        upgradeSmokeAnimation.SetActive (false);

        _index = UserInformation.gunsUID.IndexOf (gunItem.uId);
        _gun = gunItem.gunData;
        _gunLevel = UserInformation.GetGunLevelByUid (gunItem.uId);
        _quality = UserInformation.GetGunQualityByUid (gunItem.uId);

        RefreshGunData ();

        // The handler captures this gunItem, and the costs it parses are the next-level prices
        // RefreshGunData wrote into the texts.
        upgradeButton.SetClickEvent (() =>
        {
            SoundManager.GetInstance ().Play ("tec_upgrade_button", 1);

            int coins = int.Parse (needCoins.text);
            int stones = int.Parse (needStones.text);

            if (CommonUIControler.CheckCoins (coins) &&
                CommonUIControler.CheckStones (stones))
            {
                Upgrade (gunItem);
            }
            else
            {
                // Passes the shortfall of each resource; a value of zero or less means that
                // resource is already enough.
                GemsExchangeWindow.GetInstance ().InitialResource (
                    coins - UserInformation.coins,
                    stones - UserInformation.upgradeStones);

                GemsExchangeWindow.GetInstance ().Show (string.Empty,
                    () =>
                        Upgrade (gunItem));
            }
        });
    }

    private void Upgrade (GunItem item)
    {
        // Local state changes only inside the success callback of the network call.
        NetworkCenter.UpgradeGunLevel (item.uId, () =>
        {
            // The level is bumped before the animation starts, because the animation reads it to
            // pick the star and RefreshGunData re-reads it.
            UserInformation.gunsLevel [_index]++;
            StartCoroutine (UpgradeAnimation ());

            item.RefreshGunData ();

            DataAnalysis.UpgradeGun (item.gunData.data.gunID,
                item.gunLevel, item.quality);
        });
    }

    private void RefreshGunData (bool isUpgrade = false)
    {
        // Re-reads the level from shared state instead of keeping the cached _gunLevel.
        _gunLevel = UserInformation.gunsLevel [_index];

        image.SetImageRegion (_gun.GetTexture (_gunLevel));
        gunName.text = _gun.data.gunName;
        description.text = _gun.data.description;
        // When the stat view finishes, the next-level labels reappear if the gun is below level 5;
        // during an upgrade they stay hidden until then.
        StartCoroutine (gunProView.Show (_gun.data, _quality, _gunLevel, isUpgrade,
                delegate
                {
                    if (_gunLevel < 5)
                    {
                        damageAdd.gameObject.SetActive (true);
                        specialAdd.gameObject.SetActive (true);
                    }
                }));
        int categoryIndex = (int) _gun.data.category;
        // The figures shown are for the next level, _gunLevel + 1. Speciality 10, a category add
        // of 2 and level 1 give 10 + 2 × 2 = 14 before the tech multiplier.
        float specialityTemp = _gun.data.speciality + StaticData.gunUpgradeSpecialAdd [categoryIndex]
                               *(_gunLevel + 1);

        specialityTemp *= 1 + StaticData.gunTecAddPercent*
                          UserInformation.weaponLevel [categoryIndex, (int) GunProperty.Specialty];


        specialAdd.text = ((int) specialityTemp).ToString ();

        // Uses the stored qualityAddRate and upgradeAddRate fields, the same as GetPowerValue.
        float damageTemp = _gun.data.damage*(1 + _gun.data.qualityAddRate*_quality)*
                           (1 + _gun.data.upgradeAddRate*(_gunLevel + 1));

        // tec level add
        damageTemp *= 1 + StaticData.gunTecAddPercent*
                      UserInformation.weaponLevel [categoryIndex, (int) GunProperty.Damage];


        // Values of 100 or more show as whole numbers; smaller values keep one decimal, so 42.37
        // shows as 42.4.
        if (damageTemp >= 100)
        {
            damageAdd.text = ((int) damageTemp).ToString ();
        }
        else
        {
            damageAdd.text = damageTemp.ToString ("0.0");
        }

        // At level 5 the cost texts keep their previous values, and ShowGunStar hides the cost
        // wrapper and the upgrade button.
        if (_gunLevel < 5)
        {
            needCoins.text = ConstantData.gunCostData [_gun.data.gunID].Coins [(byte) (_gunLevel + 1)].ToString ();
            needStones.text = ConstantData.gunCostData [_gun.data.gunID].Crystal [(byte) (_gunLevel + 1)].ToString ();
        }

        ShowGunStar ();

        if (isUpgrade)
        {
            damageAdd.gameObject.SetActive (false);
            specialAdd.gameObject.SetActive (false);
        }
    }

    /// <summary>
    /// Returns number × level × percent truncated toward zero; 50, 3 and 0.1 give 15.
    /// </summary>
    private int CaculateLevelValue (float number, int level, float percent)
    {
        float tempValue = number*level*percent;
        return (int) tempValue;
    }

    private IEnumerator UpgradeAnimation ()
    {
        // disable touch
        backButton.isTouchAble = false;
        GameGlobal.isAnimationPlay = true;

        upgradeButton.isTouchAble = false;


        // The level was already incremented, so level - 1 indexes the star just earned; level 3
        // picks stars[2].
        GameObject star = stars [UserInformation.gunsLevel [_index] - 1];

        StartCoroutine (AnimationForCoroutine.StarFlashIn (star, 10, 0.5f));
        // Waits slightly longer than the 0.5 s star flash before starting the particle effects.
        yield return new WaitForSeconds (0.52f);

        // Places the effect at the star, offset 5 units along -z.
        upgradeAnimation.transform.position = star.transform.position + new Vector3 (0, 0, -5f);
        upgradeAnimation.SetActive (true);
        upgradeAnimation.particleSystem.Play ();

        upgradeSmokeAnimation.SetActive (true);

        SoundManager.GetInstance ().Play ("upgrade", 1);
        upgradeSmokeAnimation.particleSystem.Play ();

        // When the shake ends, iTween calls OnShakeComplete by name, which snaps the panel back to
        // the origin.
        iTween.ShakePosition (gameObject,
            iTween.Hash ("amount", new Vector3 (0, -10, 0),
                "time", 0.5f,
                "oncomplete", "OnShakeComplete"));


        RefreshGunData (true);

        yield return new WaitForSeconds (1f);

        upgradeAnimation.SetActive (false);

        // While GameGlobal.GetGunLevel(0) is at most 2, a tutorial plays; confirming its window
        // starts a key-mission battle carrying the first battle companion friend.
        if (GameGlobal.GetGunLevel (0) <= 2)
        {
            TutorialsControler.ShowBigTutorial (11, PersonType.COMMANDER, () =>
            {
                TutorialsControler.NextStep ();

                ConfirmWindow.GetInstance ().SetCloseButtonState (false);
                ConfirmWindow.GetInstance ().InitialWindow (
                    StaticData.textSettings.START_BATTLE_TIPS,
                    () =>
                    {
                        ConfirmWindow.GetInstance ().SetCloseButtonState (true);
                        NetWorkData.carryFriend = NetWorkData.BattleCompanionFriends [0].info;
                        GameGlobal.currentTaskID = MissionData.GetUnlockedLevelID ();
                        GameGlobal.missionType = com.lantevan.battle.MissionType.KeyMission;
                        GameGlobal.BeginNewBattle ();
                    });
            });
        }

        // Both buttons are unlocked only after the 1 s wait, so no second upgrade can be started
        // during the animation.
        upgradeButton.isTouchAble = true;
        backButton.isTouchAble = true;


        // Resets the position again in case the shake left an offset.
        gameObject.transform.position = new Vector3 (0, 0, transform.position.z);
        GameGlobal.isAnimationPlay = false;
    }

    private void OnShakeComplete ()
    {
        gameObject.transform.position = new Vector3 (0, 0, transform.position.z);
    }

    public void Show (GunItem gunItem)
    {
        gameObject.SetActive (true);
        // Starts above the screen at y 500 and eases down to 0, the reverse of Hide.
        Utils.SetPosition (gameObject, new Vector2 (0, 500));

        iTween.MoveTo (gameObject, iTween.Hash ("y", 0, "easetype", iTween.EaseType.easeOutBack, "time", 0.4f,
            "ignoretimescale", true));

        InitialData (gunItem);
    }

    private void ShowGunStar ()
    {
        // Clears all five stars, then lights one star per level.
        for (int i = 0; i < 5; ++i)
        {
            stars [i].SetActive (false);
        }
        for (int i = 0; i < UserInformation.gunsLevel [_index]; ++i)
        {
            stars [i].SetActive (true);
        }

        // At level 5, the cost, the upgrade button and the increase labels are hidden.
        if (UserInformation.gunsLevel [_index] == 5)
        {
            costWrapper.gameObject.SetActive (false);
            upgradeButton.gameObject.SetActive (false);
            damageAdd.gameObject.SetActive (false);
            specialAdd.gameObject.SetActive (false);
            powerAdd.gameObject.SetActive (false);
        }
        else
        {
            costWrapper.gameObject.SetActive (true);
            upgradeButton.gameObject.SetActive (true);
            damageAdd.gameObject.SetActive (true);
            specialAdd.gameObject.SetActive (true);
            powerAdd.gameObject.SetActive (true);
        }
    }
}
