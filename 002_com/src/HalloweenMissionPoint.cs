/*
 * Drives the map entry point for the Halloween mission series and hides it while the event is
 * closed. A click starts EnterTaskMap, which downloads the Halloween assets. If the local asset
 * version still differs afterwards, the game reloads through the bootstrap scene; otherwise it
 * selects the Halloween series.
 */
using System.Collections;

using com.lantevan.battle;

using UnityEngine;

public class HalloweenMissionPoint : BaseMonoBehaviour
{
    private void Awake()
    {
        CheckLock();
        touchableObject.SetClickEvent(delegate
        {
            SoundManager.GetInstance().Play("back_to_mission");
             HandleCheckVersion();
        });
    }

    private void HandleCheckVersion()
    {
        // A download callback restarts the coroutine by name. Starting it by string lets
        // StopCoroutine("EnterTaskMap") cancel a running copy first. The callback is cleared when
        // the coroutine ends.
        DynamicResources.downloadCallBack = delegate
        {
            MainThreadRunner.StopAllCoro();
            StopCoroutine("EnterTaskMap");
            StartCoroutine("EnterTaskMap");
        };
        StartCoroutine("EnterTaskMap");

    }

    private IEnumerator EnterTaskMap()
    {
        GameGlobal.missionType = MissionType.ActivityMission;
        // The flag is raised only for the duration of the Halloween asset download.
        AssetDownLoadControl.downLoadRussiaAssetsInGame = true;
        yield return AssetDownLoadControl.LoadHalloweenAssets();
        AssetDownLoadControl.downLoadRussiaAssetsInGame = false;
        if (DynamicResources.loaclHalloweenAssetsVersion != AssetDownLoadControl.halloweenVersion)
        {
            LoadingView.LoadLevelAsync(SceneType.BootStrap);
        }
        else
        {         
            MissionUIControler.SelectMissionBySeries(TaskSeries.Halloween);
        }
        DynamicResources.downloadCallBack = null;
    }

    private void CheckLock() {
        if (!GameGlobal.isHalloweenOpen) {
            gameObject.SetActive(false);
        }
    }
}
