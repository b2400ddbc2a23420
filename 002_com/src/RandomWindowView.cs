/*
 * Slides the random-mission board in and out and shows the reward for the task ID stored in
 * GameGlobal.currentTaskID. Its go button raises ShowTaskById with that ID. Awake hooks Hide onto
 * MissionUIControler's hide-board event, and OnDestroy removes it. _hasShow is set after a
 * slide-in and cleared after a slide-out, and it makes Show pull back a board still in place
 * before sliding it in again.
 */
using UnityEngine;
using com.lantevan.mission;

public class RandomWindowView : MonoBehaviour
{
    public NativeTextSprite title;
    public NativeTextSprite targetText;
    public NativeTextSprite description;
    public NativeTextSprite rewardText;
    public NativeTextSprite rewardValue;

    public TouchableObject goBt;

    bool _hasShow = false;

    void Awake()
    {
        targetText.text = StaticData.textSettings.TEXT_TARGET;
        title.text = StaticData.textSettings.RANDOM_MISSION;
        description.text = StaticData.textSettings.RANDOM_MISSION_DES;
        AnimationForCoroutine.GetPlusStringByTotal(description, 220);
        rewardText.text = StaticData.textSettings.GET_REWARD_BT;

        goBt.transform.FindChild("Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.GO_BUTTON;
        goBt.SetClickEvent(() =>
        {
            SoundManager.GetInstance().Play("button");
             MissionUIControler.ShowTaskById(GameGlobal.currentTaskID);
        });

        MissionUIControler.delegateOnHideBoard += Hide;
    }

    void Initial()
    {
        int taskId = GameGlobal.currentTaskID;

        // randomTaskReward must hold an entry for the current task ID, which RandomTaskPoint sets
        // before calling Show.
        rewardValue.text = "" + TaskUtils.randomTaskReward[taskId];
    }

    public void Show()
    {
        MissionUIControler.isTaskBoardOpen = true;

        Initial();

        gameObject.SetActive(true);

        var delay = 0.0f;

        gameObject.SetZ(-120);
        // The slide-in below waits 0.2 s so that the pull-back to x 550 can finish first.
        if (_hasShow)
        {
            delay = 0.2f;
            iTween.MoveTo(gameObject, iTween.Hash(
                    "position", new Vector3(550, 0, -120),
                    "time", 0.2f,
                    "easetype", iTween.EaseType.linear));
            
        }

        iTween.MoveTo(gameObject, iTween.Hash(
                "position", new Vector3(308, 0, -120),
                "delay", delay,
                "time", 0.2f,
                "easetype", iTween.EaseType.easeOutCirc,
                "oncomplete", "EndOfShow"));
    }

    void EndOfShow()
    {
        _hasShow = true;
    }

    public void Hide()
    {
        MissionUIControler.isTaskBoardOpen = false;

        gameObject.SetZ(-110);
        // Stopping any running tween keeps an unfinished slide-in from fighting this slide-out.
        iTween.Stop(gameObject);

        iTween.MoveTo(gameObject, iTween.Hash(
                "x", 550,
                "easetype", iTween.EaseType.linear,
                "time", 0.2f,
                "oncomplete", "OnHideEnd"));

    }

    void OnHideEnd()
    {
        _hasShow = false;
    }

    void OnDestroy()
    {
         MissionUIControler.delegateOnHideBoard -= Hide;
    }

}    
