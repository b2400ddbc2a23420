/*
 * Holds the editor-set stats of one gun as a Unity asset and turns them into a single power score.
 * GetPowerValue scales damage by quality and upgrade level. It then applies the player's
 * per-category tech levels from UserInformation.weaponLevel to reload, clip size, fire rate and
 * damage, and multiplies by a category constant. The two rate getters derive their values from the
 * last digit of gunID instead of reading the stored rate fields.
 */
using com.lantevan.glcore;
using com.lantevan.gun;
using UnityEngine;

public class GunBaseData : ScriptableObject
{
    #region editor data

    public int gunID;
    public GunCategory category;
    public float reload;
    public float fireRate;
    public float damage;
    public int clipSize;

    public float speciality;
    public float ammoCost;
    public int coinsCost;
    public int diamondCost;
    public int[] stonesCost = new int[5];
    public int[] upgradeCost = new int[5];
    public float upgradeAddRate = 0.2f;
    public float qualityAddRate = 0.5f;

    public string description;

    #endregion

    #region property data

    public string gunName
    {
        get
        {
            return NameSettingData.GetNameById(gunID);
        }
    }

    #endregion property data

    #region function

    /// <summary>
    /// The result depends on shared player state: weaponLevel is indexed by category and
    /// GunProperty, so the same asset scores differently as tech levels change. With the default
    /// rates, damage 10, quality 1 and level 2 give 10 × 1.5 × 1.4 = 21 before tech bonuses.
    /// </summary>
    public float GetPowerValue(int level = 0, int quality = 0)
    {
        float tempDamage, tempReload;

        float tempFireRate = fireRate;

        // quality add
        tempDamage = damage * (1 + qualityAddRate * quality);
        // level add
        tempDamage *= 1 + upgradeAddRate * level;

        // Machine guns and grenade guns divide reload by the tech factor, so upgrades shorten it;
        // other categories multiply reload by the factor.
        if (category == GunCategory.MachineGun || category == GunCategory.GrenadeGun)
            tempReload = reload / (1 + StaticData.gunTecAddPercent * UserInformation.weaponLevel[(int)category, (int)GunProperty.ReloadRate]);
        else
            tempReload = reload * (1 + StaticData.gunTecAddPercent * UserInformation.weaponLevel[(int)category, (int)GunProperty.ReloadRate]);

        // The scaled clip size is truncated toward zero by the int cast.
        int tempClipSize = (int)(clipSize * (1 + StaticData.gunTecAddPercent * UserInformation.weaponLevel[(int)category, (int)GunProperty.ClipSize]));

        tempFireRate *= 1 + StaticData.gunTecAddPercent * UserInformation.weaponLevel[(int)(category), (int)GunProperty.FIRINGRARE];
        tempDamage *= 1 + StaticData.gunTecAddPercent * UserInformation.weaponLevel[(int)(category), (int)GunProperty.Damage];

        var constNumber = StaticData.GetGunPowerConst(category);

        // Flame and laser guns use a formula built on tempFireRate * ammoCost - tempReload instead
        // of the clip-firing time used for the other categories.
        if (category == GunCategory.FlameGun || category == GunCategory.LaserGun)
        {
            return constNumber * (((180 - tempClipSize / (tempFireRate * ammoCost - tempReload) / tempFireRate) * (tempReload / ammoCost) + tempClipSize / (tempFireRate * ammoCost - tempReload)) * tempDamage) / 100;
        }

        // 180 is divided by the time to empty one clip plus the reload time, then multiplied by
        // clip size, damage and the category constant, and divided by 100.
        return constNumber * (180f / (tempClipSize / (tempFireRate * ammoCost) + tempReload)) * tempClipSize * tempDamage / 100;
    }

    public float GetUpgradeAddRate()
    {
        // Any gunID whose last decimal digit is 5, such as 15 or 105, gets the larger rate.
        if (gunID % 10 == 5)
            return 0.5f;

        return 0.2f;
    }

    public float GetQualityAddRate()
    {
        if (gunID % 10 == 5)
            return 1f;

        return 0.5f;
    }

    #endregion

}
