/*
 * One row of the weapon tech screen, for one GunProperty of the current category; five cells show
 * its level from UserInformation.weaponLevel. Tapping upgrade calls
 * CommonUIControler.RefreshUpgradeButton, then switches this row to upgrade mode: it shows the
 * cost and description and marks the next cell yellow. The cost button parses the shown price,
 * then either confirms or opens the gems exchange. On server success the level is incremented, the
 * shared animation plays and the row refreshes. The first successful upgrade also clears the
 * first-visit tutorial flag.
 */
using com.lantevan.glcore;
using com.lantevan.gun;
using UnityEngine;
using System.Collections;

public class WeaponUpgradeItemView : MonoBehaviour
{
    public GunProperty propertyName;
    public NativeTextSprite description;
    public TextureRegion greenCellTex;
    public TextureRegion yellowCellTex;
    public GameObject maxText;
    public TouchableObject upgradeButton;
    public TouchableObject costButton;
    public NativeTextSprite costText;
    public GameObject cell;

    [HideInInspector]
    public WeaponUpgradeAnimationView upgradeAnimation;
    private int _level;
    /// <summary>
    /// Cell i is lit while the level is above i; in upgrade mode, the cell at index _level shows
    /// the next level.
    /// </summary>
    private Sprite[] cells = new Sprite[5];

    private void Awake()
    {
        CreateCells();

        InitialButtonEvent();
    }

    private void CreateCells()
    {
        for (int i = 0; i < 5; ++i)
        {
            GameObject instance = Instantiate(cell) as GameObject;
            instance.transform.parent = transform;
            // Cells are spaced 37 units apart, starting at x 0.
            instance.transform.localPosition = new Vector3(0 + 37*i, 0, -1);
            instance.SetActive(false);

            cells[i] = instance.GetComponent<Sprite>();
        }
    }

    private void InitialButtonEvent()
    {
        // The cost button's animation stops itself when its sequence ends.
        costButton.GetComponent<SpriteAnimation>().delegateSequenceEnd = (a) => { costButton.GetComponent<SpriteAnimation>().Stop(); };

        upgradeButton.SetClickEvent(() =>
        {
            SoundManager.GetInstance().Play("devices_down", 1);

            // A row refresh puts rows back in normal mode, so it runs first and this row switches
            // to upgrade mode afterwards.
            CommonUIControler.RefreshUpgradeButton();
            SetCellUpgradeMode(true);

            costButton.GetComponent<SpriteAnimation>().Play();
        });

        costButton.SetClickEvent(() =>
        {
            SoundManager.GetInstance().Play("tec_upgrade_button", 1);
            // The price is read back from the text that SetCellUpgradeMode wrote.
            int cost = int.Parse(costText.text);


            if (CommonUIControler.CheckCoins(cost))
            {
                ConfirmWindow.GetInstance().InitialWindow(
                    cost + StaticData.textSettings.UPGRADE_WEAPON_TIPS, () =>
                    {
                        UpgradeGunTec();
                    });
            }
            else
            {
                // Only coins are short in this path, so the stone shortfall passed is 0.
                GemsExchangeWindow.GetInstance().InitialResource(cost - UserInformation.coins, 0);
                GemsExchangeWindow.GetInstance().Show("Coins are not enough.", () => UpgradeGunTec());
            }
        });
    }

    private void UpgradeGunTec()
    {
        // The tech id is category × 5 + property; category 2 with property 3 gives 13.
        NetworkCenter.UpgradeGunTec((GunTechFamilies)
                            ((int)(GameGlobal.currentGunCategory) * 5 + (int)(propertyName)), () =>
                            {
                                // The level changes only after the server confirms the upgrade.
                                UserInformation.weaponLevel
                                    [(int)GameGlobal.currentGunCategory, (int)(propertyName)]++;

                                StartCoroutine(upgradeAnimation.Play());

                                costButton.gameObject.SetActive(false);
                                upgradeButton.gameObject.SetActive(true);
                                RefreshProperty();
                                // Called with true, so if the tutorial flag is still 0 a closing
                                // tip appears after 1 s.
                                StartCoroutine(ShowTutorialCorotine(true));

                                DataAnalysis.UpgradeGunTec((int)GameGlobal.currentGunCategory
                                                , (int)propertyName
                                                , UserInformation.weaponLevel
                                                    [(int)GameGlobal.currentGunCategory, (int)(propertyName)]);
                            });
    }

    private IEnumerator ShowTutorialCorotine(bool coinsEnough)
    {
        if (PlayerPrefControler.firstInWeapon == 0)
        {
            if (coinsEnough)
            {
                yield return new WaitForSeconds(1f);
                TutorialMask.GetInstance().Show(PersonType.SERGEANT,
                                                TutorialsControler.gunTecTutorialText[4][0],
                                                string.Empty,
                                                () =>
                                                {
                                                });
            }
            // The flag is set whether or not the tip was shown, in memory and in PlayerPrefs.
            PlayerPrefControler.firstInWeapon = 1;
            PlayerPrefs.SetInt("firstInWeapon", 1);
        }
    }

    public void InitialProperty(GunProperty proName)
    {
        propertyName = proName;

        RefreshProperty();
    }

    public void SetCellUpgradeMode(bool upgradeMode)
    {
        costButton.gameObject.SetActive(upgradeMode);
        description.gameObject.SetActive(upgradeMode);
        description.text = GetDescription(GameGlobal.currentGunCategory);
        upgradeButton.gameObject.SetActive(!upgradeMode);

        // Below level 5, the cost comes from the next level's row: level 2 reads
        // weaponTecUpgradeCoins[3][property].
        if (_level < 5)
        {
            costText.text = ConstantData.weaponTecUpgradeCoins [(byte) (_level + 1)][(int) propertyName].ToString ();

            // The cell at index _level is the one this upgrade would fill.
            cells [_level].gameObject.SetActive (upgradeMode);
            if (upgradeMode)
                cells [_level].SetImageRegion (yellowCellTex);
            else
                cells [_level].SetImageRegion (greenCellTex);
        }
    }

    public void RefreshProperty()
    {
        // Leaves upgrade mode using the previous _level; the loops below then redraw every cell
        // from the newly read level.
        SetCellUpgradeMode(false);

        _level = UserInformation.weaponLevel[(int)GameGlobal.currentGunCategory, (int)propertyName];
        // Level 5 is the maximum, which shows the max text instead of the upgrade button.
        if (_level >= 5)
        {
            maxText.SetActive(true);
            upgradeButton.gameObject.SetActive(false);
        }
        else
        {
            maxText.SetActive(false);
            upgradeButton.gameObject.SetActive(true);
        }

        for (int i = 0; i < 5; ++i)
        {
            cells [i].gameObject.SetActive (false);
        }

        for (int i = 0; i < _level; ++i)
        {
            cells [i].gameObject.SetActive (true);
        }
    }

    private string GetDescription(GunCategory category)
    {
        // Flame guns and grenade guns share SPECIAL_DES_2; any other category gives an empty
        // string.
        if (propertyName == GunProperty.Specialty)
        {
            switch (category)
            {
                case GunCategory.MachineGun:
                    return StaticData.textSettings.SPECIAL_DES_1;
                case GunCategory.FlameGun:
                    return StaticData.textSettings.SPECIAL_DES_2;
                case GunCategory.GrenadeGun:
                    return StaticData.textSettings.SPECIAL_DES_2;
                case GunCategory.LaserGun:
                    return StaticData.textSettings.SPECIAL_DES_4;
                default:
                    return string.Empty;
            }
        }
        else if (propertyName == GunProperty.Damage)
        {
            return StaticData.textSettings.DAMAGE_DES;
        }
        else if (propertyName == GunProperty.ClipSize)
        {
            // Machine guns and grenade guns get the _1 clip size and reload texts; the other
            // categories get the _2 texts.
            if (category == GunCategory.MachineGun || category == GunCategory.GrenadeGun)
            {
                return StaticData.textSettings.CLIPSIZE_DES_1;
            }
            return StaticData.textSettings.CLIPSIZE_DES_2;
        }
        else if (propertyName == GunProperty.FIRINGRARE)
        {
            return StaticData.textSettings.FIRERATE_DES_1;
        }
        else if (propertyName == GunProperty.ReloadRate)
        {
            if (category == GunCategory.MachineGun || category == GunCategory.GrenadeGun)
            {
                return StaticData.textSettings.RELOAD_DES_1;
            }
            return StaticData.textSettings.RELOAD_DES_2;
        }

        return string.Empty;
    }
}
