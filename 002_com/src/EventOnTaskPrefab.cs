/*
 * Drives one task marker on the mission map. Initial derives the marker's task ID and picks a
 * locked, unlocked or finished icon from the player's progress. A click passes a series of checks
 * before it is forwarded to MissionUIControler.SelectTask. The touch area is taken lazily from the
 * task image and sized on first use, so Awake's access to it sets it up.
 */
using UnityEngine;
using com.lantevan.battle;

public class EventOnTaskPrefab : MonoBehaviour
{
    [HideInInspector]
    public GameObject selectedAnimation;
    [HideInInspector]
    public TaskDisplay details;
    [HideInInspector]
    public int index;
    [HideInInspector]
    public bool hasBonus;

    public Sprite taskImage;

    public TextureRegion[] taskIcons;

    int _taskId = 101101;
    public int GetTaskId()
    {
        return _taskId;
    }

    bool _isLocked = true;

    TouchableObject _touchobj;

    public TouchableObject touchObj
    {
        get
        {
            if (_touchobj == null)
            {
                _touchobj = taskImage.touchableObject;
                _touchobj.rectangle.Size = new Vector2(60, 100);
            }
            return _touchobj;
        }
    }

    void Awake()
    {
        touchObj.SetClickEvent((TouchWrapper w) =>
        {
            // A pointer that moved more than 10 units between press and release counts as a drag,
            // not a tap.
            if (Vector2.Distance(w.downPosition, w.position) > 10)
            {
                return;
            }

            // While the tutorial is before step 16, a key-mission tap on any task but the unlocked
            // one shows a red tip and goes no further.
            if (TutorialsControler.GetCurrentStep() < 16 && _taskId != MissionData.GetUnlockedLevelID()
                && GameGlobal.missionType == MissionType.KeyMission)
            {
                TipsWordsView.GetInstance().Show(StaticData.textSettings.BACK_MISSION_TIPS, TipsColor.Red);
                return;
            }

            // With no activity chances left, the tap opens a confirm window instead of selecting
            // the task. Its confirm action raises the add-chance event.
            if (MissionData.leftHalloweenCount <= 0 && GameGlobal.missionType == com.lantevan.battle.MissionType.ActivityMission)
            {
                ConfirmWindow.GetInstance().InitialWindow(StaticData.textSettings.HALLOWEEN_TIPS_TASK,() =>
                { 
                    MissionUIControler.EventOnAddChance();
                });

                return;
            }

            SoundManager.GetInstance().Play("select_task");
            Log.Warn("Clicked task" + _taskId);
            MissionUIControler.SelectTask(this);
        });
    }

    void SetTaskId(int id)
    {
        _taskId = id;
    }

    /// <summary>
    /// taskIcons must hold at least three regions: index 0 for locked, 1 for unlocked and 2 for
    /// finished.
    /// </summary>
    void SetTaskState(TaskState state)
    {
        switch (state)
        {
            case TaskState.Locked:
                _isLocked = true;
                taskImage.SetImageRegion(taskIcons[0]);
                break;

            case TaskState.UnLocked:
                _isLocked = false;
                touchObj.isTouchAble = true;
                taskImage.SetImageRegion(taskIcons[1]);
                break;

            case TaskState.Finished:
                _isLocked = false;
                touchObj.isTouchAble = true;
                taskImage.SetImageRegion(taskIcons[2]);
                break;
        }
    }

    public void Initial(MissionType type,int series, int chapter, int taskIndex)
    {
        SetTaskId(MissionData.GetTaskIDByIndex(type, series, chapter, taskIndex));
        // The marker starts locked, so any case not matched below stays locked, including other
        // mission types and later series.
        SetTaskState(TaskState.Locked);

        if (type == com.lantevan.battle.MissionType.KeyMission)
        {
            // Series before the current one are all finished. In the current series, chapter and task are
            // compared with the current progress.
            if (series < MissionData.currentSeries)
            {
                SetTaskState(TaskState.Finished);
            }
            else if (series == MissionData.currentSeries)
            {
                if (chapter < MissionData.currentChapter)
                {
                    SetTaskState(TaskState.Finished);
                }

                // Example with progress at series 2, chapter 3, task 4: in chapter 3, task 2 is
                // finished, task 4 is unlocked and task 5 stays locked.
                if (chapter == MissionData.currentChapter)
                {
                    if (taskIndex < MissionData.currentTask)
                    {
                        SetTaskState(TaskState.Finished);
                    }
                    else if (taskIndex == MissionData.currentTask)
                    {
                        SetTaskState(TaskState.UnLocked);
                    }
                }
            }
        }
        else if (type == com.lantevan.battle.MissionType.ActivityMission)
        {
            // Activity tasks before halloweenIndex count as finished, and the task at
            // halloweenIndex is the only unlocked one.
            if (taskIndex < MissionData.halloweenIndex)
            {
                SetTaskState(TaskState.Finished);
            }
            else if (taskIndex == MissionData.halloweenIndex)
            {
                SetTaskState(TaskState.UnLocked);
            }
        }
    }
}
