/*
 * Offers a random mission. Awake creates the random-mission window as a hidden child. A tap closes
 * any open board, stores a random level ID in GameGlobal and shows the window. Start runs a
 * tutorial the first time only.
 */
using System;
using System.Collections;
using UnityEngine;
using com.lantevan.battle;

public class RandomTaskPoint : BaseMonoBehaviour
{
    public GameObject window;

    RandomWindowView _window;

    void Awake()
    {
        _window = (Instantiate(window)as GameObject).GetComponent<RandomWindowView>();
        _window.gameObject.SetActive(false);
        _window.transform.parent = this.transform;

        // x 550 is the off-screen spot the window slides in from.
        _window.transform.position = new Vector3(550, 0, -120);

        touchableObject.SetClickEvent(() =>
        {
            SoundManager.GetInstance().Play("button");
            StartCoroutine(ShowTaskBoard());
        });
    }

    IEnumerator ShowTaskBoard()
    {
        if (MissionUIControler.isTaskBoardOpen)
        {
            MissionUIControler.HideMissionBoard();
            // Waits the 0.2 s that the board's slide-out takes before the new board slides in.
            yield return new WaitForSeconds(0.2f);
        }

        GameGlobal.missionType = MissionType.RandomMission;
        GameGlobal.currentTaskID = GetRandomLevel();
        _window.Show();
    }

    int GetRandomLevel()
    {
        int index = 0;
        // The upper bound is exclusive, so IDs run from 401100 to 401105.
        index = UnityEngine.Random.Range(0, 6);
        Debug.Log("Random Mission Index: " + index);

        return 401100 + index;
    }

    void Start()
    {
        if (PlayerPrefControler.firstOpenRandomMission == 0)
        {
            TutorialMask.GetInstance().Show(PersonType.COMMANDER
                , StaticData.textSettings.TUTORIAL_RANDOM_MISSION
                , string.Empty
                , () => GuideMask.GetInstance().Show(PersonType.COMMANDER, false, rectangle));

            PlayerPrefControler.firstOpenRandomMission = 1;
            PlayerPrefControler.SavePrefs();
        }
    }
}
