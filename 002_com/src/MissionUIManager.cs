/*
 * Runs the mission map screen: it fetches mission data, reveals the world map with a sweeping
 * light line, and switches between the world map, the key-mission task maps and the Halloween
 * panel with cloud and fade transitions. Start's network callback calls InitialMissionState, which
 * builds _pointList, and then WorldMapAppearAnimation, which reveals those points. Selections
 * arrive through the static MissionUIControler delegates subscribed in Awake and are sent to
 * ShowSubMission, ShowTasksAnimation and the task panel. GameGlobal and MissionData are the shared
 * state that decides which series, chapter and task are shown. Each opened view installs a back
 * handler that closes the power window, then the task panel, then returns to the world map.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using com.lantevan.winaudio;
using com.lantevan.battle;

public class MissionUIManager : MonoBehaviour
{
    public RectMesh grayBg;
    public GameObject lightLine;

    public GameObject missionPoints;
    public GameObject selectedAnimation;
    public SpriteAnimation walkMan;

    public CloudAnimation cloud;

    public NativeTextSprite cityName;

    public TouchableObject[] keyMissionPoint;
    public TouchableObject randomTaskButton;
    public TouchableObject challengeButton;
    public TouchableObject eventButton;
    public TouchableObject endlessButton;
    public TouchableObject backToWorldButton;


    public GameObject missionUI;
    public GameObject tasksUI;

    public TaskAndFriendChoose taskAndFriend;
    public GameObject prefabTask;

    public RateWindowControler rateWindow;
    public LikeWindowControl likeWindow;

    /// <summary>
    /// Number of unlocked series. Start's callback sets it from MissionData.currentSeries, and
    /// InitialMissionState caps it at keyMissionPoint.Length.
    /// </summary>
    private int _seriesAmount = 1;

    /// <summary>
    /// Zero-based chapter index of the series being viewed. ShowTasksAnimation sets it, and it is
    /// public static so other code can read it.
    /// </summary>
    [System.NonSerialized]
    public static int currentChapter = 0;

    /// <summary>
    /// Map icons revealed one by one as the light line passes them. Only InitialMissionState fills
    /// it.
    /// </summary>
    private List<UnityEngine.GameObject> _pointList = new List<UnityEngine.GameObject>();


    private GameObject _backArrow;
    /// <summary>
    /// Finds the BackArrow child of tasksUI on first access and caches it.
    /// </summary>
    private GameObject backArrow
    {
        get
        {
            if (_backArrow == null)
            {
                _backArrow = tasksUI.transform.Find("BackArrow").gameObject;
            }
            return _backArrow;
        }
    }
    private List<TaskMapView> _taskMapList;

    private GameObject _halloweenUI;
    /// <summary>
    /// Reading this property creates and parents the Halloween prefab the first time, so every read
    /// returns an object, including the null checks in ShowWorld and ShowWorldAnimation.
    /// </summary>
    private GameObject halloweenUI
    {
        get
        {
            if (_halloweenUI == null)
            {
                _halloweenUI = Instantiate(PrefabAssetManager.Load("Local/MissionMap/HalloweenUI", typeof(UnityEngine.GameObject))) as UnityEngine.GameObject;
                _halloweenUI.transform.parent = transform;
                _halloweenUI.transform.localPosition = Vector3.zero;
            }
            return _halloweenUI;
        }
    }


    void Awake()
    {
        // The task maps stay hidden until a series is opened; the world map is the starting view.
        tasksUI.SetActive(false);
        _taskMapList = new List<TaskMapView>();
        backToWorldButton.gameObject.SetActive(false);
        backToWorldButton.SetClickEvent((w) =>
        {
            // Ignores the click while back navigation is disabled or a transition is running, so a
            // second transition cannot overlap the current one.
            if (!GameGlobal.isBackEnable || GameGlobal.isAnimationPlay || CloudAnimation.isActive) return;
            ShowWorld();
        });

        // ShowNewIcon indexes keyMissionPoint with MissionData.currentSeries - 1, so currentSeries
        // must already be between 1 and keyMissionPoint.Length here.
        ShowNewIcon();

        // The delegates are static, so OnDestroy removes these handlers. Otherwise a destroyed
        // manager would still receive selections.
        MissionUIControler.delegateOnTaskSelected += SelectTask;
        MissionUIControler.delegateOnShowTaskById += ShowTaskByID;
        MissionUIControler.delegateOnMissionSelected += SelectMission;
    }

    private void ShowWorld()
    {
        backToWorldButton.gameObject.SetActive(false);
        // Clearing hasWindowOpen hands the back key back to its default handling, now that no sub
        // view is open.
        BackController.hasWindowOpen = false;
        SoundManager.GetInstance().Play("back_to_mission");
        StartCoroutine(ShowWorldAnimation());
        selectedAnimation.SetActive(false);
        if (halloweenUI != null)
        {
            halloweenUI.gameObject.SetActive(false);
        }
    }

    private void ShowNewIcon()
    {
        GameObject icon = Instantiate(PrefabAssetManager.Load("Local/CommonUI/NewIcon", typeof(UnityEngine.GameObject))) as UnityEngine.GameObject;
        // Places the marker at a fixed offset on the icon of the newest series, with z -2 so it
        // draws in front of the icon.
        icon.transform.parent = keyMissionPoint[MissionData.currentSeries - 1].transform;
        icon.transform.localPosition = new Vector3(40, 40, -2);
    }

    private float _lineX;
    /// <summary>
    /// Half the light line's width, used to centre it on the sweep position. Zero means not yet
    /// measured, so a line of zero width is measured again on every read.
    /// </summary>
    private float lineX
    {
        get
        {
            if (_lineX == 0)
            {
                _lineX = lightLine.GetComponent<Rectangle>().Size.x / 2;
            }
            return _lineX;
        }
    }
    /// <summary>
    /// Reveals the world map over about 1.43 seconds (1 / 0.7). The map icons, all hidden by
    /// InitialMissionState, switch on as the line passes them.
    /// </summary>
    private IEnumerator WorldMapAppearAnimation()
    {
        missionPoints.SetActive(true);
        SoundManager.SetPlayMode(true);

        SoundManager.GetInstance().Play("mission_appear");

        float x = 0f;
        while (x < 1f)
        {
            // x grows 0.7 per second, so the last frame can push x slightly past 1 before the loop
            // ends.
            x += Time.deltaTime * 0.7f;
            grayBg.Part = new Rect(x, 0, 1, 1);
            // Moves the line centre from -width/2 to +width/2. For a 1000-wide background at x =
            // 0.25, the centre is 500 * -0.5 = -250, shifted left by lineX, and one unit nearer
            // than the background in z.
            lightLine.transform.position = new Vector3(grayBg.OrginalSize.x / 2 * (-1 + x * 2) - lineX, 0, grayBg.transform.position.z - 1);
            for (int i = 0; i < _pointList.Count; i++)
            {
                // An icon appears only once it is more than 10 units left of the line, so icons
                // show up just behind the sweep. Icons already shown are set active again each
                // frame, which has no further effect.
                if (_pointList[i].transform.position.x < lightLine.transform.position.x - 10)
                {
                    _pointList[i].SetActive(true);
                }
            }

            yield return 0;
        }
        // Turns off the play mode set at the start, so that setting covers only the reveal sound.
        SoundManager.SetPlayMode(false);

        lightLine.SetActive(false);
        grayBg.gameObject.SetActive(false);
    }


    private void SelectMission(int series)
    {
        ShowSubMission(series);
    }

    /// <summary>
    /// Builds the task map list once. Later calls return at the first line, so the maps loaded
    /// first stay for the life of this object.
    /// </summary>
    private void LoadKeyMissionMap(int series)
    {
        if (_taskMapList.Count != 0) return;
        List<GameObject> goList = new List<GameObject>();

        // Series 1 always comes from the local TaskMap_1 asset.
        for (int i = 1; i <= 1; i++)
        {
            GameObject go = PrefabAssetManager.Load("Local/MissionMap/TaskMap_" + i, typeof(GameObject)) as GameObject;
            if (go != null)
            {
                goList.Add(go);
            }
        }

        // Series 2 and up load from external assets, and only when more than one series is
        // unlocked. A prefab that fails to load is skipped, which moves every later map down one
        // index in _taskMapList.
        if (series > 1)
        {
            for (int i = 2; i <= _seriesAmount; i++)
            {
                GameObject go = PrefabAssetManager.Load("External/MissionMap/TaskMap_" + i, typeof(GameObject), true) as GameObject;
                if (go != null)
                {
                    goList.Add(go);
                }
            }
        }

        for (int i = 0; i < goList.Count; i++)
        {
            // Each map is parented under tasksUI at z -1 so it draws in front of the task UI
            // background, then fills its own task data.
            TaskMapView chapter = ((GameObject)Instantiate(goList[i])).GetComponent<TaskMapView>();
            chapter.transform.parent = tasksUI.transform;
            chapter.transform.localPosition = new Vector3(0f, 0f, -1f);
            _taskMapList.Add(chapter);
            chapter.InitialTaskData();
        }
    }

    void Start()
    {
        // When returning from the device center or gun dialog, a world-map target is switched to
        // the key task map so the player comes back to the task list.
        if (GameGlobal.toDeviceCenterFromMissionMap || GameGlobal.toGunDialogFromMissionMap)
        {
            if (MissionUIControler.toMissionType == MissionUIType.WorldMap)
            {
                MissionUIControler.toMissionType = MissionUIType.KeyTasksMap;
            }
        }
        // In test mode only the icon state is built. There is no server fetch, reveal animation or
        // tutorial.
        if (GameGlobal.isTest)
        {
            InitialMissionState();
        }
        else
        {
            // Everything that needs server data runs in this callback, after MissionData has been
            // filled.
            NetworkCenter.GetMissionData(() =>
            {
                _seriesAmount = MissionData.currentSeries;

                InitialMissionState();

                StartCoroutine(WorldMapAppearAnimation());


                // For the world map, the current series and task default to the newest unlocked
                // level. Otherwise the requested view is opened, and the target is reset to
                // WorldMap so the next visit starts on the world map.
                if (MissionUIControler.toMissionType == MissionUIType.WorldMap)
                {
                    GameGlobal.currentSeries = MissionData.currentSeries;
                    GameGlobal.currentTaskID = MissionData.GetUnlockedLevelID();
                }
                else if (GameGlobal.missionType == MissionType.KeyMission)
                {
                    ShowSubMission(GameGlobal.currentSeries);
                    MissionUIControler.toMissionType = MissionUIType.WorldMap;
                }
                else if (GameGlobal.missionType == MissionType.ActivityMission)
                {
                    ShowHalloweenUI(true);
                    MissionUIControler.toMissionType = MissionUIType.WorldMap;
                }
                NetworkCenter.UpdateWP(UpdateWPType.UpdateWP, (rsp) =>
                      {
                          UserInformation.warPoint = rsp.WarPoint;
                      });
                ShowTutorial();
            });
        }

        // This block is outside the network callback, so it runs as soon as the request has been
        // made and reopens the previously viewed task by its stored ID.
        if (GameGlobal.toDeviceCenterFromMissionMap || GameGlobal.toGunDialogFromMissionMap)
        {
            GameGlobal.toDeviceCenterFromMissionMap = false;
            GameGlobal.toGunDialogFromMissionMap = false;
            ShowTaskByID(GameGlobal.currentTaskID);
        }
    }

    private void ShowTaskByID(int id)
    {
        taskAndFriend.ShowTask(id);
    }
    private void SelectTask(EventOnTaskPrefab task)
    {
        // A null task keeps the previous currentTaskID.
        if (task != null)
        {
            GameGlobal.currentTaskID = task.GetTaskId();
        }

        if (GameGlobal.missionType == MissionType.KeyMission)
        {
            // Moves the selection marker onto the chosen task image, one unit behind it in z.
            selectedAnimation.SetActive(true);
            selectedAnimation.transform.parent = task.taskImage.transform;
            selectedAnimation.transform.localPosition = new Vector3(0, 0, 1);
        }
        ShowTaskByID(GameGlobal.currentTaskID);
    }

    private void ShowBackFightTips()
    {
        // The previous-stage hint appears only after tutorial step 17 and after two or more
        // losses. Otherwise the arrow is hidden.
        if (TutorialsControler.GetCurrentStep() < 17)
            return;
        if (GameGlobal.lostCount >= 2)
        {
            // Turns the 1-based counters into indices: chapter 2, task 5 gives GetTaskPoint(1, 3).
            // A null result means there is no such point, for example on the first task, and the
            // hint is skipped.
            EventOnTaskPrefab preTask = _taskMapList[GameGlobal.currentSeries - 1].
                GetTaskPoint(MissionData.currentChapter - 1, MissionData.currentTask - 2);
            if (preTask != null)
            {
                backArrow.SetActive(true);
                backArrow.transform.parent = preTask.transform;
                // Places the arrow 50 units above the earlier task's image and one unit in front
                // of it.
                backArrow.transform.position = preTask.taskImage.transform.position + new Vector3(0, 50, -1);
                TipsWindow.GetInstance().Show(StaticData.textSettings.PREVIOUR_STAGE_TIPS, new Vector2(0, 0), false, null, 0.8f);
            }
        }
        else
        {
            backArrow.SetActive(false);
        }
    }

    private void AutoToCurrentTask()
    {
        if (GameGlobal.missionType == MissionType.KeyMission)
        {
            EventOnTaskPrefab defaultTask = _taskMapList[GameGlobal.currentSeries - 1].GetDefaultTaskPoint();
            selectedAnimation.SetActive(true);
            selectedAnimation.transform.parent = defaultTask.taskImage.transform;
            selectedAnimation.transform.localPosition = new Vector3(0, 0, 1);
            StartCoroutine(PlayWalkManCoroutine());
        }
    }

    private IEnumerator PlayWalkManCoroutine()
    {
        // Parenting the figure to the current task point means the localPosition set later is an
        // offset from that task.
        walkMan.transform.parent = _taskMapList[GameGlobal.currentSeries - 1].GetDefaultTaskPoint().taskImage.transform;
        // The run plays once, after a new task has opened and when it is not the first task. It
        // starts at the previous task point, and hasOpenNextTask is cleared afterwards.
        if (MissionData.hasOpenNextTask && MissionData.currentTask != 1)
        {
            walkMan.Play("run");
            Vector3 beginPos = _taskMapList[GameGlobal.currentSeries - 1].GetTaskPoint(MissionData.currentChapter - 1, MissionData.currentTask - 2).taskImage.transform.position + new Vector3(0, 30, -5);
            Vector3 endPos = _taskMapList[GameGlobal.currentSeries - 1].GetDefaultTaskPoint().taskImage.transform.position + new Vector3(0, 30, -5);
            // Both ends share the destination's depth, so the tween only changes x and y.
            beginPos.z = endPos.z;
            walkMan.transform.position = beginPos;
            // The run is tweened only toward a point further right. Otherwise the figure jumps
            // straight to the end position.
            if (beginPos.x < endPos.x)
            {
                iTween.MoveBy(walkMan.gameObject, iTween.Hash("easetype", iTween.EaseType.linear, "amount", endPos - beginPos, "time", 0.9f));
                // Waits slightly longer than the 0.9 second tween so the snap below does not cut
                // the movement short.
                yield return new WaitForSeconds(1.0f);
            }

            walkMan.transform.localPosition = new Vector3(0, 30, -5);
            walkMan.Play("idle");
            MissionData.hasOpenNextTask = false;
        }
        else
        {
            Vector3 endPos = _taskMapList[GameGlobal.currentSeries - 1].GetDefaultTaskPoint().taskImage.transform.position;
            walkMan.transform.position = endPos + new Vector3(0, 20, -5);
            walkMan.Play("idle");
        }
    }

    /// <summary>
    /// Builds _pointList in reveal order and hides every icon and button so the reveal can switch
    /// them on.
    /// </summary>
    private void InitialMissionState()
    {
        // Caps the unlocked count so the loop and the index below stay within keyMissionPoint.
        if (_seriesAmount > keyMissionPoint.Length)
        {
            _seriesAmount = keyMissionPoint.Length;
        }
        Log.Normal("keyMissionPoint.Length:   " + keyMissionPoint.Length + "   _seriesAmount:   " + _seriesAmount);
        for (int i = 0; i < keyMissionPoint.Length; i++)
        {
            if (i < _seriesAmount)
            {
                _pointList.Add(keyMissionPoint[i].gameObject);
                keyMissionPoint[i].GetComponent<MissionIcon>().isGrey = false;
            }
            keyMissionPoint[i].gameObject.SetActive(false);
        }
        // Below 7 unlocked series, the next icon is also shown, greyed out as a locked preview.
        // Example: _seriesAmount 3 colours icons 0 to 2 and greys icon 3. This needs more than
        // _seriesAmount entries in keyMissionPoint.
        if (_seriesAmount < 7)
        {
            _pointList.Add(keyMissionPoint[_seriesAmount].gameObject);
            ShaderAssetManager.ChangeSpriteShader(keyMissionPoint[_seriesAmount].transform.Find("Icon").GetComponent<Sprite>(), "GreyScale");
            keyMissionPoint[_seriesAmount].GetComponent<MissionIcon>().isGrey = true;
        }
        // Each optional button is revealed only when its feature flag is on, but it is hidden here
        // in every case. The endless button is hidden and never revealed.
        if (GameGlobal.isChallengeOpen)
        {
            _pointList.Add(challengeButton.gameObject);
        }
        challengeButton.gameObject.SetActive(false);

        if (GameGlobal.isHalloweenOpen)
        {
            _pointList.Add(eventButton.gameObject);
        }
        eventButton.gameObject.SetActive(false);

        if (GameGlobal.isRandomMissionOpen)
        {
            _pointList.Add(randomTaskButton.gameObject);
        }
        randomTaskButton.gameObject.SetActive(false);
        endlessButton.gameObject.SetActive(false);
    }

    private void ShowTutorial()
    {
        // Four nested tutorial steps, each shown from the previous step's callback: two big steps,
        // one pointing at the first series icon and one at the first task of map 0. That last
        // callback reads _taskMapList[0], so the maps must be loaded by then.
        TutorialsControler.ShowBigTutorial(3, PersonType.COMMANDER, () =>
                                            {
                                                TutorialsControler.ShowSmallTutorial(3, PersonType.COMMANDER,
                                                    keyMissionPoint[0].rectangle,
                                                    () =>
                                                    {
                                                        TutorialsControler.ShowBigTutorial(3, PersonType.COMMANDER, () =>
                                                            {
                                                                TutorialsControler.ShowSmallTutorial(3,
                                                                    PersonType.COMMANDER,
                                                                    _taskMapList[0].GetTaskPoint(0, 0).taskImage.
                                                                        rectangle, () =>
                                                                        {
                                                                        }, false);
                                                            }, true);
                                                    }, false);
                                            }, true);
    }

    private void ShowHalloweenUI(bool fromMenu = true)
    {
        backToWorldButton.gameObject.SetActive(true);

        // Hides the world map right away; the cloud animation covers the switch.
        missionUI.SetActive(false);
        halloweenUI.SetActive(true);
        StartCoroutine(AnimationForCoroutine.RectMeshFadeIn(halloweenUI.transform, 0.5f, 0, 1));

        StartCoroutine(cloud.Play());

        BackController.hasWindowOpen = true;
        // The back key closes the innermost open layer first: the power window, then the task
        // panel, then this view.
        BackController.SetBackEvent(() =>
             {
                 if (taskAndFriend.powerWindow.gameObject.activeSelf)
                 {
                     taskAndFriend.powerWindow.Hide();
                 }
                 else if (taskAndFriend.gameObject.activeSelf)
                 {
                     taskAndFriend.HideTask();
                 }
                 else
                 {
                     ShowWorld();
                 }
             });


    }

    private void ShowSubMission(int series = 1)
    {
        backToWorldButton.gameObject.SetActive(true);
        BackController.hasWindowOpen = true;
        BackController.SetBackEvent(() =>
            {
                if (taskAndFriend.powerWindow.gameObject.activeSelf)
                {
                    taskAndFriend.powerWindow.Hide();
                }
                else if (taskAndFriend.gameObject.activeSelf)
                {
                    taskAndFriend.HideTask();
                }
                else
                {
                    ShowWorld();
                }
            });
        // The back handler is installed before the animation starts, so the back key works during
        // the transition.
        StartCoroutine(ShowTasksAnimation(series));
    }
    /// <summary>
    /// Switches from the world map to the chosen view. The first block prepares the view behind the
    /// clouds, and the second block shows it after a half-second delay while the world map is still
    /// fading out.
    /// </summary>
    private IEnumerator ShowTasksAnimation(int series)
    {
        GameGlobal.currentSeries = series;
        switch (GameGlobal.missionType)
        {
            case MissionType.KeyMission:
                // Loading uses the unlocked series count rather than the requested series, so
                // every map up to the newest one is built on the first visit.
                LoadKeyMissionMap(MissionData.currentSeries);
                for (int i = 0; i < _taskMapList.Count; i++)
                {
                    _taskMapList[i].gameObject.SetActive(false);
                }
                // A series beyond the loaded maps is clamped to the last map. Example: series 3
                // with 2 maps opens series 2 and stores 2 in GameGlobal.currentSeries.
                if (_taskMapList.Count < series)
                {
                    series = _taskMapList.Count;
                    GameGlobal.currentSeries = series;
                }
                // The newest series opens at the player's current chapter, shown 0-based. Older
                // series open at their first chapter.
                if (series == MissionData.currentSeries)
                {
                    currentChapter = MissionData.currentChapter - 1;
                }
                else
                {
                    currentChapter = 0;
                }
                _taskMapList[series - 1].gameObject.SetActive(true);

                // SlideList is given the active map to scroll through.
                tasksUI.GetComponent<SlideList>().Initial(_taskMapList[series - 1].gameObject);
                break;

            case MissionType.ActivityMission:
                break;

            case MissionType.ChanllengeMission:
                break;
        }
        StartCoroutine(cloud.Play());

        StartCoroutine(AnimationForCoroutine.RectMeshFadeOut(missionUI.transform, 1.0f, 1, 0));
        // Waits half of the one-second fade, so the new view fades in while the world map is still
        // fading out.
        yield return new WaitForSeconds(0.5f);

        switch (GameGlobal.missionType)
        {
            case MissionType.KeyMission:
                tasksUI.SetActive(true);
                StartCoroutine(AnimationForCoroutine.RectMeshFadeIn(tasksUI.transform, 1.0f, 1, 0));

                // Each rating or like prompt opens only if it is requested and has not yet been
                // acted on.
                if (PlayerPrefControler.needRated == 1 && PlayerPrefControler.haveRated == 0)
                {
                    rateWindow.Show();
                }
                if (PlayerPrefControler.needLike == 1 && PlayerPrefControler.haveLiked == 0)
                {
                    likeWindow.Show();
                }

                ShowBackFightTips();

                ShowTaskTutorial();

                AutoToCurrentTask();

                break;

            case MissionType.ActivityMission:
                halloweenUI.SetActive(true);
                StartCoroutine(AnimationForCoroutine.RectMeshFadeIn(halloweenUI.transform, 1.0f, 1, 0));

                break;

            case MissionType.ChanllengeMission:
                break;
        }


        // The world map is deactivated only after the new view is shown, so the screen is never
        // empty during the switch.
        missionUI.SetActive(false);
        yield return new WaitForSeconds(0.5f);
    }

    private IEnumerator ShowWorldAnimation()
    {
        StartCoroutine(cloud.Play());

        // Only the panel for the current mission type is faded out. The other panel is simply
        // deactivated after the wait.
        if (GameGlobal.missionType == MissionType.KeyMission)
        {
            StartCoroutine(AnimationForCoroutine.RectMeshFadeOut(tasksUI.transform, 0.5f, 1, 0));
            yield return new WaitForSeconds(0.5f);
        }
        else if (GameGlobal.missionType == MissionType.ActivityMission)
        {
            StartCoroutine(AnimationForCoroutine.RectMeshFadeOut(halloweenUI.transform, 0.5f, 1, 0));
            yield return new WaitForSeconds(0.5f);
        }

        tasksUI.SetActive(false);
        if (halloweenUI != null)
        {
            halloweenUI.SetActive(false);
        }

        missionUI.SetActive(true);
        StartCoroutine(AnimationForCoroutine.RectMeshFadeIn(missionUI.transform, 0.5f, 0, 1));

        yield return new WaitForSeconds(0.5f);
    }

    private void ShowTaskTutorial()
    {
        // The first-fail tip is shown once, after tutorial step 16. Its callback stores the flag
        // in memory and in PlayerPrefs, so it does not appear again in later sessions.
        if (PlayerPrefControler.firstFail == 0 && TutorialsControler.GetCurrentStep() >= 16)
        {
            TutorialMask.GetInstance().Show(PersonType.COMMANDER, StaticData.textSettings.FAIL_MISSION_TIPS_ARRAY[0], StaticData.textSettings.FAIL_MISSION_TIPS_ARRAY[1], () =>
                {
                    PlayerPrefControler.firstFail = 1;
                    PlayerPrefs.SetInt("first_fail", 1);
                }, true);
        }

        // Called on every visit; whether tutorial 5 actually appears is left to
        // TutorialsControler. It points at the second task of map 0.
        TutorialsControler.ShowSmallTutorial(5, PersonType.COMMANDER, _taskMapList[0].GetTaskPoint(0, 1).taskImage.rectangle, null, false);
    }

    void OnDestroy()
    {
        MissionUIControler.delegateOnTaskSelected -= SelectTask;
        MissionUIControler.delegateOnShowTaskById -= ShowTaskByID;
        MissionUIControler.delegateOnMissionSelected -= SelectMission;
    }
}
