/*
 * Drives one weapon: InitialData builds its stats from gun data, quality, upgrade and tech levels,
 * titles, weather and activity bonuses. Update then fires at most one shot per 1/fireRate seconds
 * while _isFiring is set, spending ammoCost energy and spawning bullets through bulletCreater.
 * Machine and grenade guns treat reloadRate as a wait in seconds and refill the whole clip in
 * ReloadMachineGun, while flame and laser guns treat it as energy per second added by Reload. Fire
 * and StopFire only toggle _isFiring and the visuals. Update, the coroutines and the title and
 * gun-change handlers all share energy, _isFiring and _isReloading.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.lantevan.battle;
using AssemblyCSharp;


[RequireComponent(typeof(Sprite))]
public class Gun : BaseMonoBehaviour
{
    /// <summary>
    /// Selects behaviour branches throughout and, cast to int, indexes the per-category arrays:
    /// test data, weaponLevel rows, gunUpgradeSpecialAdd and currentGunsUId.
    /// </summary>
    public GunCategory category;
    public BulletCreater bulletCreater;
    public List<TextureRegion> gunFightTexture;
    public GameObject fireBullet;

    public GunTextureData gunPropertyData;

    public float fireRate = 1;
    //每秒射弹数
    public int clipSize = 120;
    //弹夹大小
    [HideInInspector]
    public float energy = 120;
    //当前弹夹数
    private float _offset = 0.15f;
    public float powerValue;
    //炮的评分
    public float reloadRate;
    //换膛时间
    public float specialValue;
    //枪体的焚烧性，激光穿透性，散射减少角度
    public float ammoCost;
    //枪的消耗
    public float damage;
    /// <summary>
    /// True only while ReloadMachineGun waits; it blocks Fire's visuals and stops Update from
    /// starting a second reload.
    /// </summary>
    private bool _isReloading;
    private bool _isFiring;
    /// <summary>
    /// Time of the last shot, used both for the 1/fireRate gate and for letting flame particles die
    /// out before stopping.
    /// </summary>
    private float _lastFireTime;
    private bool _hasStrengthen;
    private bool _isUsingTitle;
    /// <summary>
    /// Makes the reward-wave boost in Update apply only once.
    /// </summary>
    private bool _bonusWaveBegin;
    /// <summary>
    /// Set by every Fire call; CreateOneBullet widens the machine-gun spread as the time since this
    /// grows.
    /// </summary>
    private float _fireBeginTime;
    private float _lastBulletTime;

    private void Awake()

    {
        _bonusWaveBegin = false;
        _isFiring = false;
        // Every Gun instance subscribes, so each one hears every gun change and ChangeGun filters
        // by category; OnDestroy removes the handler.
        GamingUIControler.delegateOnChangeGun +=ChangeGun;
    }

    // Use this for initialization
    private void Start()
    {
        InitialData();
        // Runs after InitialData so the final specialValue scales the flame: lifetime and particle
        // cap are multiplied by specialValue/300, so 300 leaves them unchanged and 450 makes them
        // 1.5 times as large.
        if (category == GunCategory.FlameGun)
        {
            ParticleSystem p = fireBullet.GetComponent<ParticleSystem>();
            p.startLifetime = specialValue*p.startLifetime/300;
            p.maxParticles = (int) (specialValue*p.maxParticles/300);
        }
    }

    private void ChangeGun(GunCategory index)
    {

        // Only the gun whose category matches reacts; it plays its ready sound and activates
        // itself.
        if (index == category)
        {
            switch (index)
            {
                case GunCategory.MachineGun:
                case GunCategory.GrenadeGun:
                    SoundManager.GetInstance().Play("bullet_reload_ok",0.3f);
                    break;
                case GunCategory.LaserGun:
                case GunCategory.FlameGun:
                    SoundManager.GetInstance().Play("energy_full",0.1f);
                break;
            }
        

            gameObject.SetActive(true);
            // Coroutines stop when a GameObject is deactivated, so a reload interrupted by
            // switching away is restarted from its full duration when this gun comes back.
            if (_isReloading)
            {
                GamingUIControler.ShowGunEnergy(category, 0, reloadRate);
                StartCoroutine(ReloadMachineGun());
            }
        }
   
    }

    /// <summary>
    /// Copies base stats from gunPropertyData; InitialData scales them afterwards, so this must run
    /// first.
    /// </summary>
    private void SetGundata()
    {
        damage = gunPropertyData.data.damage;
        fireRate = gunPropertyData.data.fireRate;
        reloadRate = gunPropertyData.data.reload;
        clipSize = gunPropertyData.data.clipSize;
        specialValue = gunPropertyData.data.speciality;
        ammoCost = gunPropertyData.data.ammoCost;
    }

    public void InitialData()
    {

        SetGundata();
        // This task skips quality, level, texture and power scoring and instead gets fixed tech
        // bonuses from SetZeroLevelGunData.
        if (GameGlobal.currentTaskID == 101100)
        {
            SetZeroLevelGunData();
        }
        else
        {

            int quality;
            int gunLevel;
            // Challenge missions take quality and level from the task table and skip the player's
            // tech upgrades below.
            if (GameGlobal.missionType == MissionType.ChanllengeMission)
            {

                quality = TaskUtils.challengeTaskData[GameGlobal.currentTaskID].gunQuality;
                gunLevel = TaskUtils.challengeTaskData[GameGlobal.currentTaskID].gunLevel;
            }
            else
            {
                if (GameGlobal.isTest)
                {
                    quality = DataForTest.gunTestQualities[(int)category];
                    gunLevel = DataForTest.gunTestLevels[(int)category];

                }
                else
                {
                    quality = UserInformation.GetGunQualityByUid(GameGlobal.currentGunsUId[(int)category]);
                    gunLevel = GameGlobal.GetGunLevel((int)category);
                }
                // weaponLevel columns map to damage (0), fire rate (1), clip (2), reload (3) and
                // special (4). Machine and grenade reloadRate is a wait in seconds, so dividing
                // shortens it: with gunTecAddPercent 0.05 and level 4 the factor is 1.2 and a 3 s
                // reload becomes 2.5 s. Energy guns multiply instead, because their reloadRate is
                // a refill speed.
                if (category == GunCategory.MachineGun || category == GunCategory.GrenadeGun)
                {
                    reloadRate /= (1 + StaticData.gunTecAddPercent * UserInformation.weaponLevel[(int)category, 3]);
                }
                else
                {
                    reloadRate *= (1 + StaticData.gunTecAddPercent * UserInformation.weaponLevel[(int)category, 3]);
                }
                // The int cast truncates, e.g. 125 × 1.15 = 143.75 becomes 143.
                clipSize = (int)(clipSize * (1 + StaticData.gunTecAddPercent * UserInformation.weaponLevel[(int)category, 2]));
                fireRate *= (1 + StaticData.gunTecAddPercent * UserInformation.weaponLevel[(int)category, 1]);
                specialValue *= (1 + StaticData.gunTecAddPercent * UserInformation.weaponLevel[(int)category, 4]);
                damage *= (1 + StaticData.gunTecAddPercent * UserInformation.weaponLevel[(int)category, 0]);

            }

            damage *= 1 + gunPropertyData.data.qualityAddRate * quality;


            // Upgrade level adds to specialValue linearly but multiplies damage, on top of the
            // quality multiplier.
            specialValue += StaticData.gunUpgradeSpecialAdd[(int)category] * gunLevel;
            damage *= 1 + gunPropertyData.data.upgradeAddRate * gunLevel;

            // Levels 0 and 1 both show the first texture; level n uses index n-1.
            if (gunLevel == 0)
            {
                sprite.SetImageRegion(gunFightTexture[0]);
            }
            else { sprite.SetImageRegion(gunFightTexture[gunLevel - 1]); }

            powerValue = gunPropertyData.data.GetPowerValue(gunLevel, quality);
        }
        // Set after every clip adjustment so each mission starts with a full clip.
        energy = clipSize;


        // Soldier as helper title and as own title each multiply fireRate, so having both stacks;
        // the bonus grows linearly with title level above 1.
        if (GameGlobal.helpTitle == TitleType.Soldier)
        {
            fireRate *= 1 + ConstantData.titlePassiveData[0, 0] / 100 + (GameGlobal.helpTitleLevel - 1) * ConstantData.titlePassiveData[0, 1] / 100;
        }
        if (GameGlobal.usingTitle == TitleType.Soldier)
        {
            fireRate *= 1 + ConstantData.titlePassiveData[0, 0] / 100 + (GameGlobal.usingTitleLevel - 1) * ConstantData.titlePassiveData[0, 1] / 100;
        }
        switch (category)
        {
            case GunCategory.LaserGun:
                damage *= GameGlobal.weatherAddition[0];
                break;
            case GunCategory.FlameGun:
                // Only the part of specialValue above 170 is scaled by weather: 270 with a factor
                // of 1.2 becomes 100 × 1.2 + 170 = 290.
                specialValue = (specialValue - 170) * GameGlobal.weatherAddition[1] + 170;
                break;
            case GunCategory.MachineGun:
                _offset *= GameGlobal.weatherAddition[2];
                break;

        }

        // The same task excluded at the top also skips this global damage factor.
        if (GameGlobal.currentTaskID != 101100)
        {
            damage *= NoticeAndActivityData.damageAddPercent;
        }

        if (GameGlobal.missionType == MissionType.ActivityMission)
        {
            if (GamingStaticData.zombieRewardData.ContainsKey(GameGlobal.currentTaskID))
            {
                // Guns whose id ends in 5 are left out of the activity damage rate.
                if (gunPropertyData.data.gunID % 10 != 5)
                {
                    damage *= GamingStaticData.zombieRewardData[GameGlobal.currentTaskID].damageRate;
                }
            }
            else
            {
                Debug.LogError("No task" + GameGlobal.currentTaskID);
            }

        }
    }

    private void SetZeroLevelGunData()
    {
        // Applies the same bonus as tech level 5 in the upgrade path, but only to clip size and
        // reload.
        clipSize = (int)(clipSize * (1 + StaticData.gunTecAddPercent * 5));

        if (category == GunCategory.MachineGun || category == GunCategory.GrenadeGun)
        {
            reloadRate /= (1 + StaticData.gunTecAddPercent * 5);
        }
        else
        {
            // As in the upgrade path, the energy guns here raise their refill rate by the same
            // percentage.
            reloadRate *= (1 + StaticData.gunTecAddPercent * 5);
        }
    }



    /// <summary>
    /// Title active skill: refills the clip, raises fireRate by addRatePercent and sets the shared
    /// ammoCostPercent to 0 so shots in Update cost nothing, then undoes both after the duration.
    /// If it catches an empty gun that is still held, Fire is called again to restore the visuals
    /// Update switched off.
    /// </summary>
    public IEnumerator TitleStrengthenCorutine()
    {
        if (energy < ammoCost&&_isFiring)
        {
            if (TouchWrapper.GetTouchPositionByIndex(0).y >-140)
            {

               Fire();
            }
        }
        energy = clipSize;
        if (category == GunCategory.MachineGun || category == GunCategory.GrenadeGun)
        {
            GamingUIControler.ShowGunEnergy(category, 0, 0.3f);

        }
        else
        {
            GamingUIControler.ShowGunEnergy(category, 1, 0.3f);
        }
        fireRate = (ConstantData.addRatePercent + 1) * fireRate;
        GamingStaticData.ammoCostPercent=0;
        // The duration grows with helpTitleLevel.
        yield return new WaitForSeconds(ConstantData.titleInitiativeData[0, 0] + (GameGlobal.helpTitleLevel - 1) * ConstantData.titleInitiativeData[0, 1]);
        // Dividing by the same factor restores fireRate; being multiplicative, it keeps any
        // reward-wave doubling applied in between.
        fireRate /= (ConstantData.addRatePercent + 1);
        // ammoCostPercent is static, so this resets the cost for every gun, not just this one.
        GamingStaticData.ammoCostPercent=1;
    }

    /// <summary>
    /// Refills the clip at once and pushes the change to the energy UI.
    /// </summary>
    public void FullEnergy()
    {
        energy = clipSize;
        if (category == GunCategory.MachineGun || category == GunCategory.GrenadeGun)
        {
            GamingUIControler.ShowGunEnergy(category, 0, 0.3f);
            
        }
        else
        {
            GamingUIControler.ShowGunEnergy(category, 1, 0.3f);
        }

    }

    public void Fire()
    {
        // _isFiring is set before the reload check so that a reload finishing while the trigger is
        // held resumes firing.
        _fireBeginTime = Time.time;
         _isFiring = true;
        if (_isReloading) return;
        if (fireBullet != null)
        {
            fireBullet.SetActive(true);
            if (audio != null && !SoundManager._isSoundClose)
            {
              
                audio.Play();
                audio.loop = true;
            }

            if (fireBullet.audio != null) fireBullet.audio.mute = SoundManager._isSoundClose;
        }

        if (category == GunCategory.MachineGun)
        {
            GamingUIControler.ShowGunShell(true);
        }
    }

    /// <summary>
    /// Always switches off the visuals; the state changes below run only when _isFiring differs
    /// from the argument.
    /// </summary>
    public void StopFire(bool isFiring = false)
    {

        if (fireBullet != null)
        {

            fireBullet.SetActive(false);
        }

        if (audio != null)
        {
            audio.loop = false;
        }
        GamingUIControler.ShowGunShell(false);

        if (_isFiring == isFiring) return;

        if (category == GunCategory.MachineGun)
        {
            SoundManager.GetInstance().Play("bullet_consume",1.0f);
        }
        // Machine and grenade guns take the argument, so Update's StopFire(true) on an empty clip
        // keeps them marked as firing for ReloadMachineGun to resume; energy guns always stop.
        if (category == GunCategory.MachineGun || category == GunCategory.GrenadeGun)
        {
            _isFiring = isFiring;
        }
        else
        {
            _isFiring = false;
        }
        // Clearing the particle system removes flames already emitted instead of letting them
        // fade.
        if (category == GunCategory.FlameGun)
        {
            SoundManager.GetInstance().Stop();
            ParticleSystem p = fireBullet.GetComponent<ParticleSystem>();
            p.Clear();
        }
    }

    /// <summary>
    /// Continuous refill for flame and laser guns, scaled by Time.deltaTime so per-frame calls add
    /// reloadRate per second and stop at clipSize: with clipSize 100 and reloadRate 20, an empty
    /// gun is full after 5 s.
    /// </summary>
    public void Reload()
    {
    
        if (category == GunCategory.FlameGun || category == GunCategory.LaserGun)
        {
            if (energy < clipSize)
            {
                energy += reloadRate * Time.deltaTime;
                if (energy > clipSize)
                {
                    energy = clipSize;

                }
                // Only the gun on screen updates the gauge.
                if (gameObject.activeSelf)
                {
                    GamingUIControler.ShowGunEnergy(category, energy / clipSize, reloadRate);
                }
            }
        }
    }


    private void Update() //玩家可控制的转炮
    {
        //换弹夹

        if (energy < ammoCost && !_isReloading)
        {
            // Runs when a shot can't be paid for. Machine and grenade guns start a timed reload,
            // whose _isReloading flag keeps this block from repeating; energy guns only warn and
            // wait for Reload.
            GamingUIControler.ShowGunEnergy(category, 0, reloadRate);
            if (category == GunCategory.MachineGun || category == GunCategory.GrenadeGun)
            {
                StartCoroutine(ReloadMachineGun());
            }
            else
            {
                TipsWordsView.GetInstance().Show(StaticData.textSettings.ENERGY_LOW, TipsColor.Red);
            }
            if (category == GunCategory.FlameGun)
            {
                // The flame keeps burning until its particle lifetime has passed since the last
                // shot, so emitted flames finish before StopFire.
                if (Time.time - _lastFireTime > fireBullet.GetComponent<ParticleSystem>().startLifetime)
                {
                    StopFire();
                }
            }
            else
            {
                StopFire(true);
            }

        }

        // One shot per 1/fireRate seconds at most: fireRate 4 allows a shot every 0.25 s.
        if (_isFiring && energy >= ammoCost && Time.time - _lastFireTime > 1/fireRate)
        {
            // ammoCostPercent is 0 during the title skill, making shots free.
            energy -= ammoCost*GamingStaticData.ammoCostPercent;
            GamingUIControler.ShowGunEnergy(category, energy / clipSize, reloadRate);
            bulletCreater.V = transform.up;
            //有等级的枪才有散射
            if (category == GunCategory.MachineGun || category == GunCategory.GrenadeGun)
            {
                // For these guns ammoCost is also the number of bullets in a burst, fired by
                // CoroutineOnMulShot.
                StartCoroutine(CoroutineOnMulShot());

            }
            else
            {
                bulletCreater.CreateBullet().GetComponent<Bullet>().InitialBulletData(damage, specialValue);
            }
            _lastFireTime = Time.time;
        }
        //奖励波
        if (!_bonusWaveBegin && ZombieSystemManager.instance.duringRewardWave)
        {
            // Reward-wave boost: machine and grenade guns wait 20 times less and energy guns
            // refill 20 times faster, and fireRate doubles.
            _bonusWaveBegin = true;
            if (category == GunCategory.MachineGun || category == GunCategory.GrenadeGun)
            {
                reloadRate /= 20;
            }
            else
            {
                reloadRate *= 20;
            }

            fireRate *= 2;
        }
    }
    /// <summary>
    /// Only acts for machine and grenade guns: waits reloadRate seconds, then refills the clip and,
    /// if the trigger is still held, resumes with Fire.
    /// </summary>
    private IEnumerator ReloadMachineGun()
    {
        if (category == GunCategory.MachineGun || category == GunCategory.GrenadeGun)
        {
            _isReloading = true;
            yield return new WaitForSeconds(reloadRate);
            _isReloading = false;
            if (_isFiring)
            {
                if (TouchWrapper.GetTouchPositionByIndex(0).y > -140)
                {
                    Fire();
                }
            }
            energy = clipSize;
            GamingUIControler.ShowGunEnergy(category, 1, reloadRate);

        }
    }

    private void CreateOneBullet()
    {
        // Spread widens the longer fire is held: with _offset 0.15, offset is 0.06 at once, 0.105
        // after 1.5 s and reaches the cap of 0.15 after 3 s.
        float offset = _offset * (Time.time - _fireBeginTime + 2) / 5;
        if (offset > _offset)
        {
            offset = _offset;
        }
        // Random x and y deviations are added to the barrel direction before the bullet is made.
        bulletCreater.V = transform.up + new Vector3(Random.Range(-offset, offset), Random.Range(-offset, offset), 0);
        bulletCreater.CreateBullet().GetComponent<Bullet>().InitialBulletData(damage, specialValue);
    }

    private IEnumerator CoroutineOnMulShot()
    {
        if (Time.time - _lastBulletTime > 0.3f)
        {
            _lastBulletTime = Time.time;
        }
        // Recoil runs alongside the burst.
        StartCoroutine(MoveGun());
        // Fires ammoCost bullets 0.05 s apart; a cost of 3 gives bullets at 0, 0.05 and 0.1 s.
        for (int i = 0; i < ammoCost; i++)
        {
            CreateOneBullet();
            yield return new WaitForSeconds(0.05f);
        }
    }

    /// <summary>
    /// Recoil steps back 4 units along up on each of two frames, then forward again, and each
    /// forward step pins localPosition to (0, 50, 0) so the gun ends at its rest position.
    /// </summary>
    private IEnumerator MoveGun()
    {
        for (int i = 0; i < 2; i++)
        {

            transform.position -= 4 * transform.up;
            yield return 0;
        }
        for (int i = 0; i < 2; i++)
        {
            transform.position += 4 * transform.up;
            yield return 0;
            yield return 0;
            transform.localPosition = new Vector3(0, 50, 0);
        }
    }

    /// <summary>
    /// Takes the hundreds digit minus one: id 1203 gives 203 / 100 - 1 = 1.
    /// </summary>
    public static int GetGunCategoryByID(int id)
    {
        return id % 1000 / 100 - 1;
    }
    private void OnDestroy()
    {
        GamingUIControler.delegateOnChangeGun -= ChangeGun;
    }
}
