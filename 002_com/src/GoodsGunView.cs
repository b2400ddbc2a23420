/*
 * Fills a weapon stat panel. Initial localizes the labels for the power readout and the five stat
 * rows. The Show coroutine then computes damage, fire rate, clip size, reload and speciality for a
 * gun from its base data, its quality and level, and the player's tech levels for its category,
 * and writes them into those rows. When animation is requested, damage, speciality and power count
 * up in yellow from the values already shown. The final values are then written in white, and
 * onEnd runs last.
 */
using feel;
using LitJson;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GoodsGunView : MonoBehaviour
{
    public NativeTextSprite gunPower;

    /// <summary>
    /// Row order is fixed by Initial: 0 damage, 1 fire rate, 2 clip size, 3 reload, 4 speciality.
    /// Show writes its values by the same indices.
    /// </summary>
    public GoodsGunProView[] gunPros = new GoodsGunProView[5];

    private NativeTextSprite _powerText;

    private void Awake()
    {
    }

    /// <summary>
    /// Caches the power label, which SetScale needs, so Initial must run before SetScale. For
    /// French, the 0.75 width set here is replaced by 0.6 when needScale is true.
    /// </summary>
    public void Initial(bool needScale = false)
    {
        this._powerText = base.transform.Find("Power/ProName").GetComponent<NativeTextSprite>();
        this._powerText.text = StaticData.textSettings.FIRE_POWER_TEXT.ToUpper();
        if (StaticData.language == SystemLanguage.French.ToString())
        {
            UtilsForTransform.SetLocalScaleX(this._powerText.transform, 0.75f);
        }
        this.gunPros[0].proName.text = StaticData.textSettings.DAMAGE;
        this.gunPros[1].proName.text = StaticData.textSettings.FIRE_RATE;
        this.gunPros[2].proName.text = StaticData.textSettings.CLIP_SIZE;
        this.gunPros[3].proName.text = StaticData.textSettings.RELOAD_RATE;
        this.gunPros[4].proName.text = StaticData.textSettings.SPECIALITY;
        if (needScale) {
            this.SetScale();
        }
    }
    private void SetScale()
    {
        if (StaticData.language == SystemLanguage.French.ToString())
        {
            UtilsForTransform.SetLocalScaleX(this._powerText.transform, 0.6f);
            UtilsForTransform.SetLocalScaleX(this.gunPros[2].proName.transform, 0.5f);
            UtilsForTransform.SetLocalScaleX(this.gunPros[3].proName.transform, 0.5f);
        }
    }

    public IEnumerator Show(GunBaseData data, int quality = 0, int level = 0, bool needAnimation = false, Action onEnd = null)
    {
        // category selects a row of UserInformation.weaponLevel. Its columns 0 to 4 are the tech
        // levels applied to damage, fire rate, clip size, reload and speciality, in that order.
        int category = (int)data.category;
        base.gameObject.SetActive(true);
        // Quality and upgrade bonuses compound. Damage 10 with qualityAddRate 0.1 at quality 2 and
        // upgradeAddRate 0.05 at level 4 gives 10 * 1.2 * 1.2 = 14.4, before the damage tech
        // multiplier is applied further down.
        float damage = data.damage * (1f + data.qualityAddRate * quality) * (1f + data.upgradeAddRate * level);
        float reloadRate;
        // For rifles and grenade guns the reload tech level divides the base reload; for other
        // categories it multiplies it. With gunTecAddPercent 0.1 and tech level 2, a reload of 30
        // becomes 25 or 36.
        if (data.category == GunCategory.Rifle || data.category == GunCategory.GrenadeGun)
        {
            reloadRate = data.reload / (1f + StaticData.gunTecAddPercent * UserInformation.weaponLevel[category, 3]);
        }
        else
        {
            reloadRate = data.reload * (1f + StaticData.gunTecAddPercent * UserInformation.weaponLevel[category, 3]);
        }
        float specialValue = data.speciality + StaticData.gunUpgradeSpecialAdd[category] * level;
        // Truncated to a whole number before being stored as a float, so a clip of 30 with a 1.25
        // multiplier gives 37.
        float clipSize = (int)(data.clipSize * (1f + StaticData.gunTecAddPercent * UserInformation.weaponLevel[category, 2]));
        float fireRate = data.fireRate * (1f + StaticData.gunTecAddPercent * UserInformation.weaponLevel[category, 1]);
        specialValue *= 1f + StaticData.gunTecAddPercent * UserInformation.weaponLevel[category, 4];
        damage *= 1f + StaticData.gunTecAddPercent * UserInformation.weaponLevel[category, 0];
        // The power readout pairs this value with GetPowerValue at level 5 for the same quality,
        // shown in parentheses.
        float power = data.GetPowerValue(level, quality);
        // Fire rate, clip size and reload are written immediately and are never animated.
        this.gunPros[1].proValue.text = fireRate.ToString("0.0");
        this.gunPros[2].proValue.text = ((int)clipSize).ToString();
        this.gunPros[3].proValue.text = ((int)reloadRate).ToString();
        if (needAnimation) {
            // Each count-up starts from the number already shown in its row, so that text must
            // parse as a float. Damage of 100 or more is shown as a whole number, below 100 with
            // one decimal.
            base.StartCoroutine(AnimationForCoroutine.RoutineValueAnimation(float.Parse(this.gunPros[0].proValue.text), damage, 1f, delegate(float current)
            {
                if (damage >= 100f) {
                    this.gunPros[0].proValue.text = ((int)current).ToString();
                }
                else {
                    this.gunPros[0].proValue.text = current.ToString("0.0");
                }
                this.gunPros[0].proValue.textMesh.Color = Color.yellow;
            }));
            base.StartCoroutine(AnimationForCoroutine.RoutineValueAnimation(float.Parse(this.gunPros[4].proValue.text), specialValue, 1f, delegate(float current)
            {
                if (specialValue >= 100f) {
                    this.gunPros[4].proValue.text = ((int)current).ToString();
                }
                else {
                    this.gunPros[4].proValue.text = current.ToString("0.0");
                }
                this.gunPros[4].proValue.textMesh.Color = Color.yellow;
            }));
            // Only the power animation is awaited. It starts from the power one level lower, while
            // the damage and speciality animations run alongside it.
            yield return base.StartCoroutine(AnimationForCoroutine.RoutineValueAnimation(data.GetPowerValue(level - 1, quality), power, 1f, delegate(float current)
            {
                if (power >= 100f) {
                    this.gunPower.text = ((int)current).ToString() + "  (" + UtilForCaculation.GetNumberString(((int)data.GetPowerValue(5, quality)).ToString()) + ")";
                }
                else {
                    this.gunPower.text = current.ToString("0.0") + "  (" + UtilForCaculation.GetNumberString(((int)data.GetPowerValue(5, quality)).ToString()) + ")";
                }
                this.gunPower.textMesh.Color = Color.yellow;
            }));
            yield return new WaitForSeconds(0.1f);
        }
        // The final values overwrite whatever the animations last wrote, and the colours go back
        // to white. The same 100 threshold picks integer or one-decimal damage.
        if (damage >= 100f) {
            this.gunPros[0].proValue.text = ((int)damage).ToString();
        }
        else {
            this.gunPros[0].proValue.text = damage.ToString("0.0");
        }
        // Speciality always ends as a truncated integer, whatever format its count-up used.
        this.gunPros[4].proValue.text = ((int)specialValue).ToString();
        this.gunPower.text = UtilForCaculation.GetNumberString(((int)power).ToString()) + "  (" + UtilForCaculation.GetNumberString(((int)data.GetPowerValue(5, quality)).ToString()) + ")";
        this.gunPros[0].proValue.textMesh.Color = Color.white;
        this.gunPros[4].proValue.textMesh.Color = Color.white;
        this.gunPower.textMesh.Color = Color.white;
        if (onEnd != null) {
            onEnd();
        }
    }
}
