/*
 * Handles a task-details widget. SetData records the task id in GameGlobal.currentTaskID and asks
 * the PowerTipsUI on the same object to check power for that task. HideByClose slides the widget
 * up by 600 and deactivates it when the tween ends.
 */
using UnityEngine;

public class TaskDisplay : BaseMonoBehaviour
{
    public NativeTextSprite taskName;

    PowerTipsUI _tipsView;

    void Awake()
    {
    }


    void EndOfShow()
    {
    }

    public void HideByClose()
    {
        iTween.MoveBy(this.gameObject, iTween.Hash("y", 600, "easetype", iTween.EaseType.easeInSine, "time", 0.7f, "oncomplete", "EndOfHide"));
    }

    void EndOfHide()
    {
        gameObject.SetActive(false);
    }


    public void SetData(int taskID)
    {
        GameGlobal.currentTaskID = taskID;

        // The PowerTipsUI is looked up on the first call and cached for later calls.
        if (_tipsView == null)
        {
            _tipsView = gameObject.GetComponent<PowerTipsUI>();
        }

        _tipsView.CheckPower(taskID);
    }
}
