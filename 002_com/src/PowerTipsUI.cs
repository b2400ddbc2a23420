/*
 * Checks whether the player's gun and device meet a task's recommended power, and shows a normal
 * or warning state and a tip text for each. CheckPower sets the static warning flags, the texts
 * and GameGlobal.needUpgradeDeviceData. The click handlers from Awake show those texts and, when
 * confirmed, open the gun dialog or device center. ShowTriggerTuto reads the same flags, so it
 * only works after CheckPower has run for the current task. Index 0 of bottomTexture and
 * tipsTexture is the normal look and index 1 is the warning look.
 */
using UnityEngine;
using System.Linq;
using com.lantevan.battle;
using Object = UnityEngine.Object;

public class PowerTipsUI : MonoBehaviour
{

    public TextureRegion[] bottomTexture;

    public TextureRegion[] tipsTexture;

    public Sprite warningImage;

    public TextureRegion[] gunIcons;
    public Sprite gunImage;
    public Sprite gunBottom;
    public Sprite gunTipsIcon;

    public Sprite deviceImage;
    public Sprite deviceTipsIcon;
    public Sprite deviceBottom;

    private string _gunTipsText = string.Empty;
    private string _deviceTipsText = string.Empty;
    /// <summary>
    /// Static so other screens can read the latest result of CheckPower.
    /// </summary>
    public static bool gunWarning = false;
    public static bool deviceWarning;
    private bool _inTutorial;

    void Awake()
    {
        // Size factor passed to both tips windows.
        const float scale = 0.8f;

        gunBottom.touchableObject.SetClickEvent(() =>
            {
                // Closes any open tip first, so switching between the two buttons replaces the tip
                // instead of stacking it.
                TipsWindow.Hide();
                TipsWindow.GetInstance().Show(_gunTipsText, new Vector2(-100, -170), gunWarning, () =>
                {
                    DataAnalysis.CheckWeapons();
                    MenuManager.menuState = MenuSceneState.GunDialogShow;
                    // Outside the guided tutorial, the flag makes the mission map's Start reopen
                    // this task on return.
                    if (!_inTutorial)
                    {
                        GameGlobal.toGunDialogFromMissionMap = true;
                    }

                    LoadingView.LoadLevelAsync(SceneType.Menu, null);
                }, scale);
                TipsWindow.GetInstance().SetArrowPosition(2);
            });

        deviceBottom.touchableObject.SetClickEvent(() =>
            {
                TipsWindow.Hide();
                TipsWindow.GetInstance().Show(_deviceTipsText, new Vector2(15, -170), deviceWarning, () =>
                {
                    DataAnalysis.CheckDevices();
                    LoadingView.LoadLevelAsync(SceneType.DeviceCenter, null);

                    // The return-to-task flag is set only when the unlocked level ID is above
                    // 101203. The device-trigger tutorial in ShowTriggerTuto runs at exactly
                    // 101203.
                    if (MissionData.GetUnlockedLevelID() > 101203)
                    {
                        GameGlobal.toDeviceCenterFromMissionMap = true;
                    }
                }, scale);
                TipsWindow.GetInstance().SetArrowPosition(2);
            });
    }

    /// <summary>
    /// Starts a two-step guide: first the warning button, then the tips window's OK button. The
    /// last step sets the one-time PlayerPrefControler trigger and the target screen's tutorial
    /// flag. The gun and device guides need different task IDs, so at most one starts per call.
    /// </summary>
    public void ShowTriggerTuto()
    {
        if (deviceWarning && PlayerPrefControler.researchTrigger == 0 && GameGlobal.currentTaskID == 101203 && MissionData.GetUnlockedLevelID() == 101203)
        {
            _inTutorial = true;
            GuideMask.GetInstance().Show(
                        PersonType.COMMANDER,
                        false,
                        deviceBottom.rectangle,
                        TutorialsControler.deviceTutorial[0],
                        () =>
                        {
                            GuideMask.GetInstance().Show(PersonType.COMMANDER, false, TipsWindow.GetInstance().okButton.rectangle, TutorialsControler.deviceTutorial[1], () =>
                                {
                                    DeviceResearchManager.inTutorial = true;
                                    PlayerPrefControler.researchTrigger = 1;
                                });
                        });
        }
        if (gunWarning && PlayerPrefControler.buyAkTrigger == 0 && GameGlobal.currentTaskID == 101205 && MissionData.GetUnlockedLevelID() == 101205)
        {
            _inTutorial = true;
            GuideMask.GetInstance().Show(
                        PersonType.COMMANDER,
                        false,
                        gunBottom.rectangle,
                        TutorialsControler.gunBuyTutorial[0],
                        () =>
                        {
                            GuideMask.GetInstance().Show(PersonType.COMMANDER, false, TipsWindow.GetInstance().okButton.rectangle, TutorialsControler.gunBuyTutorial[1], () =>
                                {
                                    GunDialogManager.inTutorial = true;
                                    PlayerPrefControler.buyAkTrigger = 1;
                                });
                        });
        }
    }

    public void CheckPower(int taskId)
    {
        // Every result is reset to the normal state first, so the flags, texts and images from an
        // earlier task do not carry over.
        gunWarning = false;
        deviceWarning = false;
        _gunTipsText = StaticData.textSettings.WEAPON_OK;
        _deviceTipsText = StaticData.textSettings.DEVICE_OK;
        gunWarning = false;
        deviceWarning = false;
        gunBottom.SetImageRegion(bottomTexture[0]);
        gunTipsIcon.SetImageRegion(tipsTexture[0]);
        deviceBottom.SetImageRegion(bottomTexture[0]);
        deviceTipsIcon.SetImageRegion(tipsTexture[0]);

        // The first value is the gun category plus one, with 0 meaning the task needs no gun. The
        // second value is the required power.
        if (LevelData.GetNeedGunPower(taskId)[0] == 0)
        {
            gunBottom.gameObject.SetActive(false);
        }
        else
        {
            gunBottom.gameObject.SetActive(true);
            int gunCategoryInt = LevelData.GetNeedGunPower(taskId)[0] - 1;
            int needGunPower = LevelData.GetNeedGunPower(taskId)[1];
            if (GameGlobal.missionType == MissionType.RandomMission)
            {
                // For random missions the requirement is scaled: 200 with a rate of 2 becomes 400.
                needGunPower *= TaskUtils.GetRandomDataByTask().powerAddRate;
            }

            // Looks up the player's equipped gun for that category. The gun dialog is also set to
            // open on this category.
            int gunUid = GameGlobal.currentGunsUId[gunCategoryInt];
            GunDialogManager.defaultCategory = ((GunCategory)gunCategoryInt);
            warningImage.SetImageRegion(gunIcons[gunCategoryInt]);
            gunImage.SetImageRegion(gunIcons[gunCategoryInt]);
            // A gun that is not owned always warns. An owned gun warns only when the power
            // computed from its level and quality is below the requirement.
            if (!UserInformation.gunsUID.Contains(gunUid))
            {
                _gunTipsText = StaticData.textSettings.RECOMMEND_TEXT + needGunPower + StaticData.textSettings.FIRE_POWER + (GunCategory)gunCategoryInt + ".";
                gunBottom.SetImageRegion(bottomTexture[1]);
                gunTipsIcon.SetImageRegion(tipsTexture[1]);
                gunWarning = true;
            }
            else
            {
                GunTextureData gunData = StaticData.GetGunData(UserInformation.GetGunIdByUid(gunUid));
                float gunPower = gunData.data.GetPowerValue(UserInformation.GetGunLevelByUid(gunUid), UserInformation.GetGunQualityByUid(gunUid));
                if (gunPower < needGunPower)
                {
                    _gunTipsText = StaticData.textSettings.RECOMMEND_TEXT + needGunPower + StaticData.textSettings.FIRE_POWER + (GunCategory)gunCategoryInt + ".";
                    gunBottom.SetImageRegion(bottomTexture[1]);
                    gunTipsIcon.SetImageRegion(tipsTexture[1]);
                    gunWarning = true;
                }
            }
        }

        // The three values are device category (0 for none), required research level and required
        // upgrade level.
        int deviceCategory = LevelData.GetNeedDevicePower(taskId)[0];
        int researchLevel = LevelData.GetNeedDevicePower(taskId)[1];
        int deviceLevel = LevelData.GetNeedDevicePower(taskId)[2];
        // Cleared so only a device that needs an upgrade leaves data for the device center.
        GameGlobal.needUpgradeDeviceData = null;
        if (deviceCategory == 0)
        {
            deviceBottom.gameObject.SetActive(false);
        }
        else
        {
            deviceBottom.gameObject.SetActive(true);
            ScriptableObstacle scriptableObstacle = StaticData.GetDeviceData(deviceCategory, researchLevel);
            // The gun warning takes priority for the shared warning image. The device image is
            // used there only when the gun is fine.
            if (!gunWarning)
            {
                warningImage.SetImageRegion(scriptableObstacle.image);
            }
            deviceImage.SetImageRegion(scriptableObstacle.image);
            // Research below the requirement warns. At exactly the required research, an upgrade
            // level below the requirement also warns and stores the device data. Example: need
            // research 2 and upgrade 3. A player at research 2 and upgrade 1 gets a warning with
            // upgrade data. A player at research 3 passes.
            if (UserInformation.GetDeviceResearchLevel(deviceCategory) < researchLevel)
            {
                _deviceTipsText = StaticData.textSettings.RECOMMEND_TEXT + deviceLevel + StaticData.textSettings.STARS_TEXT + scriptableObstacle.deviceName + ".";
                deviceBottom.SetImageRegion(bottomTexture[1]);
                deviceTipsIcon.SetImageRegion(tipsTexture[1]);
                deviceWarning = true;
            }
            else if (UserInformation.GetDeviceResearchLevel(deviceCategory) == researchLevel)
            {
                if (UserInformation.GetDeviceUpgradeLevel(deviceCategory, researchLevel) < deviceLevel)
                {
                    _deviceTipsText = StaticData.textSettings.RECOMMEND_TEXT + deviceLevel + StaticData.textSettings.STARS_TEXT + scriptableObstacle.deviceName + ".";
                    deviceBottom.SetImageRegion(bottomTexture[1]);
                    deviceTipsIcon.SetImageRegion(tipsTexture[1]);
                    deviceWarning = true;
                    GameGlobal.needUpgradeDeviceData = scriptableObstacle;
                }
            }
        }
    }

    void OnDestroy()
    {
    }
}
