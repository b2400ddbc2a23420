/*
 * Slides the combo-challenge board in and out and fills it for the current combo task. Awake sets
 * fixed labels, lights progress cells and hooks Hide to MissionUIControler's hide-board event,
 * which OnDestroy removes. Show reloads the content through InitialTask before animating. _hasShow
 * is set when a slide-in ends and cleared when a slide-out ends, and it decides whether Show first
 * pulls the board back.
 */
using UnityEngine;
using com.lantevan.mission;

public class ChallengeWindowView : MonoBehaviour
{
	public NativeTextSprite title;
	public NativeTextSprite description;
	public NativeTextSprite target;
    public NativeTextSprite rewardText;
    public NativeTextSprite rewardValue;
    public Sprite weaponImage;
    public TouchableObject goBt;
    public NativeTextSprite needWP;
    public NativeTextSprite taskIndexText;

    private bool _hasShow = false;

    public GameObject[] finishCells = new GameObject[10];

    private void Awake()
    {
        description.text = StaticData.textSettings.TEXT_TARGET;
        title.text = StaticData.textSettings.COMBO_MISSION;
        rewardText.text = StaticData.textSettings.GET_REWARD_BT;
        goBt.transform.FindChild("Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.GO_BUTTON;

        // Cells below the finished count light up: with currentComboTaskIndex 3, cells 0, 1 and 2
        // are active and the rest are hidden.
        for (int i = 0; i < finishCells.Length; i++)
        {
            finishCells[i].SetActive(i < MissionData.currentComboTaskIndex);
        }
        goBt.SetClickEvent(() =>
        {
            SoundManager.GetInstance().Play("button");

            // Too few war points for the level in GameGlobal.currentTaskID opens the add-power
            // window instead of starting the battle.
            if (UserInformation.warPoint < LevelData.gamingData[GameGlobal.currentTaskID].wpCost)
            {
                AddPowerWindow.GetInstance().Show();
            }
            else
            {
                GameGlobal.currentTaskID = MissionData.currentComboTaskId;
                GameGlobal.BeginNewBattle();
            }
        });

        MissionUIControler.delegateOnHideBoard += Hide;

    }

    void InitialTask()
    {
        int tid = MissionData.currentComboTaskId;

        ChallengeTaskItem task = TaskUtils.challengeTaskData[MissionData.currentComboTaskId];

        target.text = StaticData.textSettings.COMBO_TEXT + " X " + task.target;

        GunTextureData gun = StaticData.GetGunData(task.gunID);

        weaponImage.SetImageRegion(gun.GetTexture(task.gunLevel));

        rewardValue.text = "" + task.reward;
        // tid % 100 gives the capped combo index. Index 3 gives ID 301103, shown as "3/10" with
        // the default maximum of 9.
        taskIndexText.text = "" + tid % 100 + "/" + (MissionData.maxComboTaskIndex + 1);
        needWP.text = LevelData.gamingData[tid].wpCost.ToString();
    }

    public void Show()
    {
        MissionUIControler.isTaskBoardOpen = true;

        if (PlayerPrefControler.firstOpenComboMission == 0)
        {
            TutorialMask.GetInstance().Show(PersonType.COMMANDER,StaticData.textSettings.TUTORIAL_COMBO_MISSION);
            PlayerPrefControler.firstOpenComboMission = 1;
            PlayerPrefControler.SavePrefs();
        }

        InitialTask();

        gameObject.SetActive(true);
        gameObject.SetZ(-120);

		var delay = 0.0f;

		// A board still in place from an earlier Show first slides out to x 550, so the slide-in
		// below waits the same 0.2 s.
		if(_hasShow)
		{
	        iTween.MoveTo(gameObject, iTween.Hash(
	                "x", 550,
	                "time", 0.2f,
	                "easetype", iTween.EaseType.linear));

			delay = 0.2f;
		}

        iTween.MoveTo(gameObject, iTween.Hash(
                "x", 308,
				"delay",delay,
                "time", 0.2f,
                "easetype", iTween.EaseType.easeOutCirc,
				"oncomplete","EndOfShow"));
    }

	void EndOfShow() {
		_hasShow = true;
	}

    public void Hide()
    {
        MissionUIControler.isTaskBoardOpen = false;

        gameObject.SetZ(-110);
        // Stopping any running tween keeps a slide-in that is still underway from fighting this
        // slide-out.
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
