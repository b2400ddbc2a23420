/*
 * Clicking this object opens a challenge-mission window, which Awake creates once and keeps hidden
 * under this object. Each click first checks whether every combo task is done. It closes any open
 * mission board, then stores the challenge mission type and current task id globally before
 * showing the window.
 */
using System.Collections;
using UnityEngine;

[RequireComponent(typeof(TouchableObject))]
public class ChallengeMissionPoint : BaseMonoBehaviour
{
    public GameObject window;
    private ChallengeWindowView _window;

    void Awake()
    {
        // The window prefab is instantiated once per point, hidden and parented here, so later
        // clicks only show it again.
        _window = (Instantiate(window) as GameObject).GetComponent<ChallengeWindowView>();
        _window.gameObject.SetActive(false);
        _window.transform.parent = transform;
        _window.transform.position = new Vector3(550f, 0f, -120f);
        touchableObject.SetClickEvent(() =>
            {
                SoundManager.GetInstance().Play("button", 1f);
                StartCoroutine(ShowTaskBoard());
            }
        );
    }

    private IEnumerator ShowTaskBoard()
    {
        if (MissionData.currentComboTaskIndex > MissionData.maxComboTaskIndex)
        {
            TipsWordsView.GetInstance().Show(StaticData.textSettings.COMBO_MISSION_COMPLETE, TipsColor.Golden);
            yield break;
        }
        if (MissionUIControler.isTaskBoardOpen)
        {
            MissionUIControler.HideMissionBoard();
            yield return new WaitForSeconds(0.2f);
        }
        GameGlobal.missionType = com.lantevan.battle.MissionType.ChanllengeMission;
        GameGlobal.currentTaskID = MissionData.currentComboTaskId;
        _window.Show();
    }

}
