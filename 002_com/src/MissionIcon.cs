/*
 * Makes a bobbing map icon for one series and mission type. Tapping a greyed icon shows a lock
 * warning. Otherwise the tap starts CheckRussiaVersion, which may first wait for an asset
 * download, then sets the global mission type and raises the series-selected event. A download
 * callback restarts that coroutine, and the callback is cleared once the coroutine ends.
 */
using System;
using UnityEngine;
using System.Collections;
using com.lantevan.battle;

public class MissionIcon : BaseMonoBehaviour
{
    public int series = 1;

    public MissionType type;

    public Sprite icon;

    public NativeTextSprite countryName;

    bool _isGrey = false;

    public bool isGrey
    {
        get
        {
            return _isGrey;
        }
        set
        {
            _isGrey = value;
        }
    }

    float _deltaY = 15;

    void Awake()
    {
        // The int overload of Random.Range gives a start offset from -10 to 14.
        _deltaY = UnityEngine.Random.Range(-10, 15);

        touchableObject.SetClickEvent(w =>
        {
            if (isGrey)
            {
                // The warning names the country of the previous series, series - 1.
                Log.Normal("" + StaticData.textSettings.LOCK_WARNING + MissionData.GetCountryName(series - 1) + StaticData.textSettings.LOCL_WARING_SECOND);
				ConfirmWindow.GetInstance().InitialWindow(StaticData.textSettings.LOCK_WARNING + MissionData.GetCountryName(series - 1) + StaticData.textSettings.LOCL_WARING_SECOND,null,null,null,false);
            }
            else
            {
                SoundManager.GetInstance().Play("back_to_mission");
                HandleCheckVersion();
            }
        });

		if(type == MissionType.KeyMission)
		{
			countryName.text = MissionData.GetCountryName(series);
		}
    }

    void HandleCheckVersion()
    {
        DynamicResources.downloadCallBack = () =>
        {
            MainThreadRunner.StopAllCoro();
            // A coroutine started by name can be stopped by name, which is why both starts pass
            // the method name.
            StopCoroutine("CheckRussiaVersion");
            StartCoroutine("CheckRussiaVersion");
        };
        StartCoroutine("CheckRussiaVersion");
    }

    IEnumerator CheckRussiaVersion()
    {
        if (MissionData.GetUnlockedLevelID() >= 102101)
        {
            AssetDownLoadControl.downLoadRussiaAssetsInGame = true;
            yield return AssetDownLoadControl.LoadRussiaAssets();
            AssetDownLoadControl.downLoadRussiaAssetsInGame = false;
        }

		if(GameGlobal.missionType != MissionType.KeyMission)
		{
			GameGlobal.currentTaskID = MissionData.GetUnlockedLevelID();
		}
        GameGlobal.missionType = type;

        MissionUIControler.SelectMissionBySeries(series);
        yield return true;

        DynamicResources.downloadCallBack = null;
    }

    void Update()
    {
        // The icon bobs between about 6 and 19 at 14 units per second and reverses at each bound.
        // A start value below 6 climbs first.
        if (_deltaY > 19)
        {
            _flag = -1;
        }
        else if (_deltaY < 6)
        {
            _flag = 1;
        }

        _deltaY += 14 * Time.deltaTime * _flag;

        icon.transform.localPosition = new Vector3(0, _deltaY, 0);
    }

    int _flag = -1;
}
