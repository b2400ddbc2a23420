/*
 * Runs a task-confirmation panel. ShowTask records the task through TaskDisplay, shows the
 * war-point cost and title, shows either a tutorial tip or the friend list, and slides the panel
 * down from above into place. EndOfShow, called when the tween finishes, unlocks the accept button
 * and starts the tutorials. Accepting first compares UserInformation.warPoint with the scaled
 * cost, then checks power warnings, then calls Fight. Fight locks both buttons while the battle
 * starts. HideTask slides the panel back up and deactivates it.
 */
using UnityEngine;
using com.lantevan.battle;

public class TaskAndFriendChoose : MonoBehaviour
{
    public BaseButton taskClose;

    public BaseButton accept;

    public NativeTextSprite taskTitle;

    public NativeTextSprite wpCost;

    public FriendsManager friendChooseView;

    public NativeTextSprite descriptionText;

    public WarPointAnimation wpAnimation;

    public CheckPowerWindow powerWindow;

    private Mask _mask;

    private TaskDisplay _taskDisplay;

    private float _heightScale;
    private float _offsetY;

    void Awake()
    {
        Camera2D camera2d = SingletonMonoBehaviour<Camera2D>.instance;

        // Gives world units per unit of camera2d.height. For example, an orthographicSize of 5
        // with a height of 1000 gives 10 / 1000 = 0.01, so _offsetY is 6.
        _heightScale = camera2d.camera.orthographicSize * 2 / camera2d.height;

        _offsetY = 600 * _heightScale;

        taskClose.delegateUpEvent = () => 
        {
            HideTask();
        };

        accept.transform.Find("Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.GO_BUTTON;

        NativeTextSprite warning = friendChooseView.transform.Find("Warning/Text").GetComponent<NativeTextSprite>();

        warning.text = StaticData.textSettings.GET_MORE_FRIENDS;

        // For Russian or French, the warning is narrowed to 60% width and the call gets 200
        // instead of 160.
        if (StaticData.language == SystemLanguage.Russian.ToString() || StaticData.language == SystemLanguage.French.ToString())
        {
            warning.transform.SetLocalScaleX(0.6f);
            AnimationForCoroutine.GetPlusStringByTotal(warning, 200);
        }
        else
        {
            AnimationForCoroutine.GetPlusStringByTotal(warning, 160);
        }

        // If the player cannot afford the cost, the top-up window opens instead of starting the
        // power check.
        accept.touchableObject.SetClickEvent(delegate() 
         {
            SoundManager.GetInstance().Play("button", 1);

            // The same cost as ShowTask displays, scaled by wpCostPercent and rounded up.
            if (UserInformation.warPoint >= Mathf.CeilToInt(LevelData.gamingData[GameGlobal.currentTaskID].wpCost * NoticeAndActivityData.wpCostPercent))
            {
                CheckPower();
           }
           else
           {
               AddPowerWindow.GetInstance().Show();
           }         
        });
    }


    private Mask mask
    {
        get
        {
            if (_mask == null)
            {
                _mask = GetComponent<Mask>();
            }
            return _mask;
        }
    }

    public TaskDisplay taskDisplay
    {
        get
        {
            if (_taskDisplay == null)
            {
                _taskDisplay = transform.Find("TaskDetails").GetComponent<TaskDisplay>();
            }
            return _taskDisplay;
        }
    }

    /// <summary>
    /// If either power warning is set, accept is re-enabled and powerWindow is shown with Fight as
    /// its continuation. Otherwise Fight runs at once.
    /// </summary>
    void CheckPower()
    {
        if (PowerTipsUI.gunWarning || PowerTipsUI.deviceWarning)
        {
            accept.touchableObject.isTouchAble = true;
            powerWindow.Show(() =>
            {
                Fight();
            });
        }
        else
        {
            Fight();
        }
    }

    /// <summary>
    /// Both buttons are locked first, so repeated taps cannot start a second battle or close the
    /// panel mid-start. They are unlocked once BeginNewBattle has been called.
    /// </summary>
    void Fight()
    {
        taskClose.touchableObject.isTouchAble = false;
        accept.touchableObject.isTouchAble = false;

        if (GameGlobal.missionType == MissionType.KeyMission)
        {
            // Only key missions play the war-point animation before the battle, as a coroutine on
            // this component.
            StartCoroutine(wpAnimation.PlayAnimation(() =>
            {
                GameGlobal.BeginNewBattle(null);

                accept.touchableObject.isTouchAble = true;
                taskClose.touchableObject.isTouchAble = true;
            }));
        }
        else
        {
            GameGlobal.BeginNewBattle(null);

            accept.touchableObject.isTouchAble = true;
            taskClose.touchableObject.isTouchAble = true;
        }
    }


    public void ShowTask(int id)
    {
        // SetData sets GameGlobal.currentTaskID, which the cost line below reads. It therefore has
        // to run first.
        taskDisplay.SetData(id);

        // Any multiplier other than 1, above or below, turns the cost green.
        if (NoticeAndActivityData.wpCostPercent != 1)
        {
            wpCost.textMesh.Color = Color.green;

        }
        else
        {
            wpCost.textMesh.Color = Color.white;
        }
        // For example, a wpCost of 10 with a percent of 0.75 gives 7.5, which rounds up to "Need:
        // 8". The accept handler compares against this same rounded value.
        wpCost.text = "Need: " + Mathf.CeilToInt(LevelData.gamingData[GameGlobal.currentTaskID].wpCost * NoticeAndActivityData.wpCostPercent).ToString();

        if (AdControl.instance != null)
        {
            AdControl.instance.HideSliderAd();
        }

        gameObject.SetActive(true);

        if(GameGlobal.missionType == MissionType.KeyMission)
        {
            // Key-mission titles use the city of the previous chapter index plus the task number.
            // Other mission types look up the city by currentTask.
            taskTitle.text = MissionData.GetCityName(GameGlobal.currentChapter - 1) + " " + GameGlobal.currentTask;
        }
        else
        {
            taskTitle.text = MissionData.GetCityName(GameGlobal.currentTask);
        }

        // Titles over 13 characters are narrowed to 70% width.
        if (taskTitle.text.Length > 13)
        {
            taskTitle.transform.localScale = new Vector3(0.7f, 1, 1);
        }
        else
        {
            taskTitle.transform.localScale = Vector3.one;
        }

        // The panel starts _offsetY above the centre at z -210, and the tween below moves it to y
        // = 0.
        transform.position = new Vector3(0, _offsetY, -210);

        // Accept stays locked until EndOfShow, so it cannot be tapped during the slide-in.
        accept.touchableObject.isTouchAble = false;

        // Early in the tutorial, and before level 101102 is unlocked, a tip replaces the friend
        // list, and ShowFriends is not called.
        if (TutorialsControler.GetCurrentStep() <= 4 && MissionData.GetUnlockedLevelID() < 101102)
        {
            descriptionText.text = StaticData.textSettings.NO_COMRADES_TIPS;

            descriptionText.gameObject.SetActive(true);
        }
        else
        {
            descriptionText.gameObject.SetActive(false);
            friendChooseView.ShowFriends();
        }

        // iTween calls "EndOfShow" by name on this object, so renaming that method would silently
        // stop the panel from finishing its show.
        iTween.MoveTo(this.gameObject, iTween.Hash("y", 0, "easetype", iTween.EaseType.easeOutBack, "time", 0.4f, "oncomplete", "EndOfShow"));
    }

    /// <summary>
    /// The chain runs a big tutorial, then a small one on the first friend, then a small one on
    /// accept, then NextStep. At step 3, an extra small tutorial on accept is also started.
    /// </summary>
    void ShowTutorial()
    {
        if (GameGlobal.missionType != MissionType.KeyMission)
        {
            return;
        }

        TutorialsControler.ShowBigTutorial(5, PersonType.COMMANDER, () =>
        {
            TutorialsControler.ShowSmallTutorial(5, PersonType.COMMANDER, friendChooseView.GetFriendItem(0).fpBottom.rectangle, () =>
            {
                TutorialsControler.ShowSmallTutorial(5, PersonType.COMMANDER, accept.rectangle, () =>
                {
                    TutorialsControler.NextStep();
                }, false);
            }, true);

        }, true);

        if (TutorialsControler.GetCurrentStep() == 3)
        {
            TutorialsControler.ShowSmallTutorial(TutorialsControler.GetCurrentStep(), PersonType.COMMANDER,
            accept.rectangle, () =>
            {
                TutorialsControler.NextStep();
            }, false);
        }
    }

    void ShowTriggerTuto()
    {
        // This reads the cached _taskDisplay field. The field is filled when ShowTask goes through
        // the taskDisplay property, and EndOfShow only runs after ShowTask.
        _taskDisplay.GetComponent<PowerTipsUI>().ShowTriggerTuto();
    }

    void EndOfShow()
    {
        accept.touchableObject.isTouchAble = true;
        ShowTutorial();
        ShowTriggerTuto();
    }


    public void HideTask()
    {
		// The panel moves up to y = 500, and EndOfHide then deactivates it.
		iTween.MoveTo(this.gameObject, iTween.Hash("y", 500, "easetype", iTween.EaseType.easeInBack, "time", 0.4f, "oncomplete", "EndOfHide"));
    }

    void EndOfHide()
    {
        gameObject.SetActive(false);
    }

    void OnDestroy()
    {
    }
}
