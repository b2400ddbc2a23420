/*
 * Shows the current gun's energy gauge. ShowEnergy clamps the percent to 0..1, flashes
 * fullEnergyLight and plays a sound when it reaches 1, and passes the value to the widget for that
 * category. ChangeGun slides the panel aside, swaps which of the four widgets is visible and
 * slides it back. Both handlers come from GamingUIControler delegates registered in Awake and
 * removed in OnDestroy.
 */
using UnityEngine;
using System.Collections;

public class GunEnergyView : MonoBehaviour
{
    public GunEnergyAnimation flameAnimation;
    public GunEnergyAnimation laserAnimation;
    public GunBulletShellAnimation machineEnergy;
    public GunBulletShellAnimation throwEnergy;
    public Sprite fullEnergyLight;
    /// <summary>
    /// The last percent shown, kept so the full effect starts only on the step from below 1 up to
    /// 1.
    /// </summary>
    private float _percent;

    private GunCategory _gunCategory;

    private void Awake()
    {
        machineEnergy.gameObject.SetActive(false);
        GamingUIControler.delegateOnShowEnergy += ShowEnergy;
        GamingUIControler.delegateOnChangeGun +=ChangeGun;

    }

    private void ShowEnergy(GunCategory catergory, float percent,float time)
    {
        if (percent > 1)
        {
            percent = 1;
        }
        else if (percent < 0)
        {
            percent = 0;
        }
        // After clamping, any value over 1 equals 1 exactly, so this comparison holds; the tween
        // drives OnEnergyFull from -1 to 1 over 0.5 s.
        if (percent==1&&_percent!=1)
        {
            StartCoroutine(PlayFullSound());

            iTween.ValueTo(gameObject, iTween.Hash("from", -1, "to", 1, "time", 0.5f, "onupdate", "OnEnergyFull"));
            
        }
        _percent = percent;

        switch (catergory)
        {
            case GunCategory.MachineGun:
                machineEnergy.ShowEnergy(percent,time);
                break;
            case GunCategory.GrenadeGun:
                throwEnergy.ShowEnergy(percent, time);
                break;
            case GunCategory.FlameGun:
                flameAnimation.ShowEnergy(percent);
                break;
            case GunCategory.LaserGun:
                laserAnimation.ShowEnergy(percent);
                break;
        }
    }

    private IEnumerator PlayFullSound()
    {
        yield return new WaitForSeconds(0.2f);
        // Picks the sound from the gun current after the 0.2 s delay, not from the reported
        // category.
        if (GameGlobal.currentGunCategory == GunCategory.MachineGun || GameGlobal.currentGunCategory == GunCategory.GrenadeGun)
        {
            SoundManager.GetInstance().Play("bullet_reload_ok");
        }
        else
        {
            SoundManager.GetInstance().Play("energy_full");
        }
    }


    private void ChangeGun(GunCategory catergory)
    {
      StartCoroutine(EventOnChangeGun(catergory));
        
    }
    private IEnumerator EventOnChangeGun(GunCategory catergory)
    {
        if (catergory == GunCategory.MachineGun || catergory == GunCategory.GrenadeGun)
        {
            machineEnergy.SetPercent(0.1f);
            throwEnergy.SetPercent(0.1f);
        }
        // Reshowing the same category only waits one extra frame; the slide still runs.
        if (_gunCategory == catergory)
        {
            yield return 0;
        }
        iTween.MoveTo(gameObject, iTween.Hash("x", 495, "time", 0.1f, "easetype", iTween.EaseType.easeInOutQuad));
        _gunCategory = catergory;
        // The widget swap happens after the panel has moved out.
        yield return new WaitForSeconds(0.1f);
        flameAnimation.gameObject.SetActive(catergory == GunCategory.FlameGun);
        laserAnimation.gameObject.SetActive(catergory == GunCategory.LaserGun);
        machineEnergy.gameObject.SetActive(catergory == GunCategory.MachineGun);
        throwEnergy.gameObject.SetActive(catergory == GunCategory.GrenadeGun);
        iTween.MoveTo(gameObject, iTween.Hash("x", 395, "delay", 0.1f, "time", 0.3f, "easetype", iTween.EaseType.easeOutBack));
    }

    private void OnEnergyFull(float t)
    {
        fullEnergyLight.gameObject.SetActive(true);
        // Alpha is 1-|t|: it rises from 0 to full at t = 0, fades back to 0, and the light is
        // hidden on the last step.
        fullEnergyLight.meshWrapper.Color = new Color(1, 1, 1, 1-Mathf.Abs(t));
        if (t == 1)
        {
            fullEnergyLight.gameObject.SetActive(false);
           
        }
    }

    private void OnDestroy()
    {
        GamingUIControler.delegateOnShowEnergy -= ShowEnergy;
        GamingUIControler.delegateOnChangeGun -= ChangeGun;
    }

}
