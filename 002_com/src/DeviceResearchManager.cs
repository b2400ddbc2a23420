/*
 * Builds the laboratory's scrolling list of device cards and drives the dialogs that slide down
 * over it. Awake parks the three dialogs above the view, builds the sorted card list and
 * subscribes to the static DeviceCenterUIControler events; OnDestroy removes the same handlers.
 * Those events open the card set, research and upgrade dialogs and send research requests, whose
 * replies update UserInformation and refresh the cards. Tutorial prompts, started by a delayed
 * Invoke and by iTween completion callbacks, lead through a first research and end in a prompt
 * that starts a battle.
 */
using System.Collections;
using System.Collections.Generic;
using com.lantevan.device;
using UnityEngine;

public class DeviceResearchManager : MonoBehaviour
{

    public static int		cardIndex;
    public DeviceCardsView				cardsDialog;
    public DeviceDevelopeView			researchDialog;
    public DeviceResearchView			upgradeDialog;
    private List<DeviceCard>			_devicesList = new List<DeviceCard>();
    public NativeTextSprite				title;
    public AudioClip					music;
    public GameObject					devicesListWrapper;
    public GameObject					prefabDeviceCard;
    public TouchableObject				developeButton;
    public GameObject					textLight;
    /// <summary>
    /// Static, so it outlives this scene. While it is true the guide-mask prompts run alongside the
    /// regular tutorial, and closing the last prompt sets it false.
    /// </summary>
    public static bool inTutorial = false;

    void Awake()
    {        
        MusicManager.GetInstance().PlayMusic(music, 0.3f);
        title.transform.localScale = new Vector3(0.8f, 1.0f, 1.0f);
        title.text = StaticData.textSettings.LABORATORY;
        _devicesList = new List<DeviceCard>();
        // All three dialogs start at y 500, above the view, and the Show methods below tween them
        // down to y -10 or -37.
        cardsDialog.gameObject.SetPosition(new Vector2(0, 500f));
        upgradeDialog.gameObject.SetPosition(new Vector2(0, 500f));
        researchDialog.gameObject.SetPosition(new Vector2(0, 500f));
        InitialDeviceList();
        // The events are static, so these handlers stay attached after this object is destroyed
        // unless OnDestroy removes all six.
        DeviceCenterUIControler.eventOnShowDevicesCards += ShowDeviceCards;
        DeviceCenterUIControler.eventOnShowResearch += ShowResearchDialog;
        DeviceCenterUIControler.eventOnShowUpgrade += ShowUpgradeDialog;
        DeviceCenterUIControler.eventOnResearch += ResearchDevice;
        DeviceCenterUIControler.eventOnUpgrade += UpgradeDevice;
        DeviceCenterUIControler.eventOnRotateCards += RotateCards;
        // A research or an upgrade in the dialog shows at once on the device's card set.
        upgradeDialog.delegateOnResearch = () =>
            {
                for (int i = 0; i < cardsDialog.items.Length; i++)
                {
                    cardsDialog.items[i].RefreshDeviceData();
                }
            };
        // Runs last, after the handlers are attached and the card list is built.
        ShowNeedUpdateDevice();
    }

    private void RotateCards()
    {
        for (int i = 0; i < _devicesList.Count; i++)
        {
            _devicesList[i].ShowCardState(CardState.Positive);
        }
    }

    private void ResearchDevice(ScriptableObstacle deviceData)
    {
        SoundManager.GetInstance().Play("research", 1f);
        // Local state changes only in the reply callback. The device list, normal materials and
        // resources are replaced from the response, then the develop animation plays and every
        // card recomputes its state.
        NetworkCenter.ResearchDevice(deviceData.id, rsp =>
            {
                UserInformation.deviceList = rsp.Devices;
                UserInformation.materialNormal = rsp.NormalMaterial;
                UserInformation.SetResource(rsp.Status);
                StartCoroutine(researchDialog.DevelopAnimation());
                for (int i = 0; i < _devicesList.Count; i++)
                {
                    _devicesList[i].ShowCardState();
                }

                // Refreshes a fixed three entries of the card set, so its items array must hold at
                // least three.
                for (int i = 0; i < 3; i++)
                {
                    cardsDialog.items[i].RefreshDeviceData();
                }

                SoundManager.GetInstance().Play("research", 1f);
            }
        );
    }

    private void UpgradeDevice(ScriptableObstacle deviceData)
    {
    }

    private void ShowDeviceCards(ScriptableObstacle deviceData)
    {
        // The scrolling list is hidden while the card set is up. The back event closes whichever
        // dialog is on top: research first, then upgrade, then the card set.
        devicesListWrapper.SetActive(false);
        BackController.hasWindowOpen = true;

        BackController.SetBackEvent(() =>
            {
                if (researchDialog.gameObject.activeSelf)
                {
                    researchDialog.Hide();
                }
                else if (upgradeDialog.gameObject.activeSelf)
                {
                    upgradeDialog.Hide();
                }
                else
                {
                    cardsDialog.Hide();
                }
            }
        );

        cardsDialog.gameObject.SetActive(true);
        // The close button is disabled during the 0.4 s slide. When the slide ends, iTween calls
        // EndOfShowCards by name on this object, so renaming that method leaves the button
        // disabled.
        cardsDialog.closeButton.isTouchAble = false;
        iTween.MoveTo(cardsDialog.gameObject, iTween.Hash(
                                    "y", -10f,
                                    "easetype", iTween.EaseType.easeOutBack,
                                    "time", 0.4f,
                                    "ignoretimescale", true,
                                    "oncompletetarget", gameObject,
                                    "oncomplete", "EndOfShowCards"
                                ));

        cardsDialog.InitialCards(deviceData);
    }

    void ShowResearchDialog(ScriptableObstacle deviceData)
    {
        researchDialog.gameObject.SetActive(true);
        iTween.MoveTo(researchDialog.gameObject, iTween.Hash(
                                    "y", -37f,
                                    "easetype", iTween.EaseType.easeOutBack,
                                    "time", 0.4f,
                                    "ignoretimescale", true,
                                    "oncompletetarget", gameObject,
                                    "oncomplete", "EndOfShowResearch"
                                ));
        // When the slide ends, iTween calls EndOfShowResearch by name, which starts the research
        // tutorial.
        researchDialog.Initial(deviceData);
    }

    private void ShowUpgradeDialog(ScriptableObstacle deviceData, DeviceDialogMode mode)
    {
        upgradeDialog.gameObject.SetActive(true);
        iTween.MoveTo(upgradeDialog.gameObject, iTween.Hash(
                                    "y", -10f,
                                    "easetype", iTween.EaseType.easeOutBack,
                                    "time", 0.4f,
                                    "ignoretimescale", true));
        upgradeDialog.Initial(deviceData, mode);
    }

    /// <summary>
    /// Runs through Invoke 0.2 s after the list is built. Once device 2001 has any research level,
    /// the tutorial step is raised to at least 9 and nothing is shown. Otherwise the big tutorial
    /// leads into a pointer at the first card's research button, so the list must not be empty.
    /// </summary>
    void ShowTutorial()
    {
        if (inTutorial)
        {
            ShowTriggerTuto();
        }
        if (UserInformation.GetDeviceResearchLevel(2001) > 0)
        {
            if (TutorialsControler.GetCurrentStep() < 9)
            {
                TutorialsControler.SetStep(9);
            }
            return;
        }
        else
        {
            TutorialsControler.ShowBigTutorial(8, PersonType.SCIENTIST, () =>
            {
                // List dragging is turned off while the pointer is shown; EndOfShowCards turns it
                // back on.
                TouchManager.SetMoveEventEnable(false);
                TutorialsControler.ShowSmallTutorial(8, PersonType.SCIENTIST, _devicesList[0].researchButton.rectangle, () =>
                {
                }, true);
            }
                                     , true);
        }
    }

    void EndOfShowCards()
    {
        cardsDialog.closeButton.isTouchAble = true;
        TouchManager.SetMoveEventEnable(true);
        // Once the card set has landed, the close button and dragging come back and the tutorial
        // moves to the first card's research button.
        TutorialsControler.ShowSmallTutorial(8, PersonType.SCIENTIST, cardsDialog.items[0].researchButton.rectangle, () =>
        {

        }, false);
        if (inTutorial)
        {
            ShowTriggerTutorialFirst();
        }
    }

    void ShowTriggerTutorialFirst()
    {
        TouchManager.SetMoveEventEnable(true);
        // Uses entry 3 of deviceTutorial. ShowTriggerTuto uses entry 2 and ShowTriggerTutoSecond
        // uses entry 4, so the three guide steps read that array in order.
        GuideMask.GetInstance().Show(PersonType.SCIENTIST, false, cardsDialog.items[0].researchButton.rectangle, TutorialsControler.deviceTutorial[3], () =>
        {
        });
    }

    void ShowTriggerTutoSecond()
    {
        // Final guide step: closing it clears inTutorial and schedules the battle prompt.
        GuideMask.GetInstance().Show(PersonType.SCIENTIST, false, developeButton.rectangle, TutorialsControler.deviceTutorial[4], () =>
        {
            inTutorial = false;
            StartCoroutine(ShowGoBattleWindow());
        });
    }

    void EndOfShowResearch()
    {
        // Nested tutorials point at the first material box, then at the develop button. The last
        // callback advances the tutorial step and starts the battle prompt countdown.
        TutorialsControler.ShowSimpleTutorial(8, PersonType.SCIENTIST, researchDialog.materialBoxs[0].rectangle, () =>
        {
            TutorialsControler.ShowSmallTutorial(8, PersonType.SCIENTIST, developeButton.rectangle, () =>
            {
                TutorialsControler.NextStep();
                StartCoroutine(ShowGoBattleWindow());
            });
        });
        if (inTutorial)
        {
            ShowTriggerTutoSecond();
        }
    }

    /// <summary>
    /// Waits four seconds, then shows a confirm window with its close button hidden. Accepting
    /// restores that button, carries the first battle companion friend (at least one must exist)
    /// and starts a key mission on the latest unlocked level.
    /// </summary>
    IEnumerator ShowGoBattleWindow()
    {
        yield return new WaitForSeconds(4.0f);
        ConfirmWindow.GetInstance().SetCloseButtonState(false);
        ConfirmWindow.GetInstance().InitialWindow(StaticData.textSettings.START_BATTLE_TIPS, () =>
            {
                ConfirmWindow.GetInstance().SetCloseButtonState(true);
                NetWorkData.carryFriend = NetWorkData.BattleCompanionFriends[0].info;
                GameGlobal.currentTaskID = MissionData.GetUnlockedLevelID();
                GameGlobal.missionType = com.lantevan.battle.MissionType.KeyMission; 
                GameGlobal.BeginNewBattle();
            }, null, null, false
         );
    }

    void ShowTriggerTuto()
    {
        // Fires only when the second card's research button is active, so the list needs at least
        // two cards.
        if (_devicesList[1].researchButton.gameObject.activeSelf)
        {
            TouchManager.SetMoveEventEnable(false);
            GuideMask.GetInstance().Show(PersonType.SCIENTIST, true, _devicesList[1].researchButton.rectangle,
                                         TutorialsControler.deviceTutorial[2], () =>
                {
                }
                                        );
        }
    }

    /// <summary>
    /// Tries every id from 2001 to 2029 at level 1 and skips ids with no data. Cards are grouped as
    /// researched, key material owned, or locked, then appended in that order, so researched
    /// devices come first.
    /// </summary>
    void InitialDeviceList()
    {
        List<DeviceCard> researchList = new List<DeviceCard>();
        List<DeviceCard> preResearchList = new List<DeviceCard>();
        List<DeviceCard> lockList = new List<DeviceCard>();

        for (int i = 2001; i < 2030; i++)
        {
            ScriptableObstacle data = StaticData.GetDeviceData(i, 1);
            if (data == null)
            {
                continue;
            }

            DeviceCard tempCard = ((GameObject)Instantiate(prefabDeviceCard)).GetComponent<DeviceCard>();
            tempCard.InitialData(data);
            tempCard.transform.parent = devicesListWrapper.transform;
            if (UserInformation.GetDeviceResearchLevel(data.id) > 0)
            {
                researchList.Add(tempCard);              
            }
            else if (UserInformation.CheckKeymaterial(data.keyMaterialID))
            {
                preResearchList.Add(tempCard);
            }
            else
            {
                lockList.Add(tempCard);
            }
        }

        for (int i = 0; i < researchList.Count; i++)
        {
            _devicesList.Add(researchList[i]);
        }
        for (int i = 0; i < preResearchList.Count; i++)
        {
            _devicesList.Add(preResearchList[i]);
        }
        for (int i = 0; i < lockList.Count; i++)
        {
            _devicesList.Add(lockList[i]);
        }
        for (int i = 0; i < _devicesList.Count; i++)
        {
            // Cards sit 200 apart starting at x -300, so the first is at -300, the fourth at 300,
            // and later ones run further right inside the scrolling container.
            _devicesList[i].transform.localPosition = new Vector3(-300 + 200 * i, 10f, 10f);
            devicesListWrapper.GetComponent<UIContainer>().AddItem(_devicesList[i].gameObject);
        }
        // ShowTutorial is invoked by name 0.2 s later and reads _devicesList, which is complete by
        // then.
        Invoke("ShowTutorial", 0.2f);
    }

    /// <summary>
    /// Must mirror the subscriptions in Awake, because a handler left on a static event keeps this
    /// destroyed object referenced.
    /// </summary>
    void OnDestroy()
    {
        DeviceCenterUIControler.eventOnShowDevicesCards -= ShowDeviceCards;
        DeviceCenterUIControler.eventOnShowResearch -= ShowResearchDialog;
        DeviceCenterUIControler.eventOnShowUpgrade -= ShowUpgradeDialog;
        DeviceCenterUIControler.eventOnResearch -= ResearchDevice;
        DeviceCenterUIControler.eventOnUpgrade -= UpgradeDevice;
        DeviceCenterUIControler.eventOnRotateCards -= RotateCards;
    }

    /// <summary>
    /// Opens the upgrade dialog straight away only when this scene was entered from the mission map
    /// and a device is flagged for upgrade.
    /// </summary>
    public void ShowNeedUpdateDevice()
    {
        if (GameGlobal.toDeviceCenterFromMissionMap)
        {
            if (GameGlobal.needUpgradeDeviceData != null)
            {
                DeviceCenterUIControler.ShowUpgradeDialog(GameGlobal.needUpgradeDeviceData, DeviceDialogMode.UpgradeMode);
            }
        }
    }
}
