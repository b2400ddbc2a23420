/*
 * Runs the in-battle pause overlay: the pause and resume buttons, the back key and
 * BackController.showPauseWindow all toggle time scale and the menu together. Home and task
 * buttons leave the battle for the menu or world map. In key missions from tutorial step 12 on
 * they first ask through a confirm window. Music and sound buttons flip a "Close" child that marks
 * and sets the mute state.
 */
using UnityEngine;
using com.lantevan.battle;

public class PauseMenuView : MonoBehaviour
{
  public GameObject pauseMenu;
  public TouchableObject pauseButton;
  public TouchableObject resumeButton;
  
  public TouchableObject musicButton;
  public TouchableObject soundButton;

  public TouchableObject homeButton;
  public TouchableObject taskButton;

  private void Awake ()
  {
    // The view is moved to world position (0,0,-350), wherever it was placed.
    gameObject.transform.position = new Vector3(0,0,-350);
    
    // The close marks start from SoundManager's stored flags, so the buttons show the current mute
    // state.
    GameObject closeSignMusic = musicButton.transform.FindChild("Close").gameObject;
    closeSignMusic.SetActive(SoundManager._isMusicClose);
    
    GameObject closeSignSound = soundButton.transform.FindChild("Close").gameObject;
    closeSignSound.SetActive(SoundManager._isSoundClose);
    
    pauseButton.SetClickEvent(() =>
    {
      SoundManager.GetInstance().Play("common_click");
      
      Pause();
    });

    resumeButton.SetClickEvent(() =>
    {
      SoundManager.GetInstance().Play("common_click");
      Resume();
    });
    
    homeButton.SetClickEvent(() =>
    {
      // Before step 12, or outside key missions, the player leaves at once. Otherwise the same
      // steps run only after confirming the LOSE_WP_TIPS window.
      if(TutorialsControler.GetCurrentStep() < 12 || GameGlobal.missionType != MissionType.KeyMission)
      {
        SoundManager.GetInstance().Play("back_to_mission");
        LoadingView.LoadLevelAsync(SceneType.Menu, null);
        // The tutorial step is reset after the load has been started.
        TutorialsControler.InitialTutorialStep();
      }
      else
      {
        ConfirmWindow.GetInstance().InitialWindow(StaticData.textSettings.LOSE_WP_TIPS, ()=> 
        {
          SoundManager.GetInstance().Play("back_to_mission");
          LoadingView.LoadLevelAsync(SceneType.Menu, null);
          TutorialsControler.InitialTutorialStep();
        });
      }
    });
    
    taskButton.SetClickEvent(() =>
    {
      if(TutorialsControler.GetCurrentStep() < 12 || GameGlobal.missionType != MissionType.KeyMission)
      {
        SoundManager.GetInstance().Play("back_to_mission");

        // Set before the world scene loads, so the map opens on the key tasks view.
        MissionUIControler.toMissionType = MissionUIType.KeyTasksMap;

        LoadingView.LoadLevelAsync(SceneType.WorldScene, null);
        TutorialsControler.SetSmallStep(0);
      }
      else
      {
        ConfirmWindow.GetInstance().InitialWindow(StaticData.textSettings.LOSE_WP_TIPS, ()=> 
        {
          SoundManager.GetInstance().Play("back_to_mission");

          MissionUIControler.toMissionType = MissionUIType.KeyTasksMap;

          LoadingView.LoadLevelAsync(SceneType.WorldScene, null);
          TutorialsControler.SetSmallStep(0);
        });
      }
    });
    
    musicButton.SetClickEvent(() => 
    {
      GameObject closeSign = musicButton.transform.FindChild("Close").gameObject;
        SoundManager.GetInstance().Play("music_button");
        // The active close mark means muted. The state is read back after the flip, so mark and
        // mute stay in step.
        closeSign.SetActive(!closeSign.activeSelf);


        MusicManager.GetInstance().SetMute(closeSign.activeSelf);
    });

    soundButton.SetClickEvent(() => 
    {
        SoundManager.GetInstance().Play("music_button");
        
        GameObject closeSign = soundButton.transform.FindChild("Close").gameObject;

        closeSign.SetActive(!closeSign.activeSelf);

        SoundManager.SetMute(closeSign.activeSelf);
    });
    
    // Before tutorial step 2 the home and task buttons are greyed out and can't be touched.
    if(TutorialsControler.GetCurrentStep() < 2)
    {
      ShaderAssetManager.ChangeSpriteShader(taskButton.sprite, "GreyScale");
      ShaderAssetManager.ChangeSpriteShader(homeButton.sprite, "GreyScale");
      taskButton.isTouchAble = false;
      homeButton.isTouchAble = false;

    }
    else
    {
      ShaderAssetManager.ChangeSpriteShader(taskButton.sprite, "UnlitTransparentVertexColor");
      ShaderAssetManager.ChangeSpriteShader(homeButton.sprite, "UnlitTransparentVertexColor");
    }

    // The back key pauses the battle and resumes it.
    BackController.showPauseWindow += ShowPause;
  }

  private void OnDestroy ()
  {
    BackController.showPauseWindow -= ShowPause;
  }

  private void Pause ()
  {
    GameGlobal.SetTimeScale(false);
    pauseMenu.SetActive(true);
  }

  private void Resume ()
  {
    GameGlobal.SetTimeScale(true);
    pauseMenu.SetActive(false);
  }


  /// <summary>
  /// Ignored before the battle starts, after it ends, and in task 101100. Otherwise it flips the
  /// menu according to whether it is shown.
  /// </summary>
  public void ShowPause ()
  {
    if(!GameFlag.hasStart || GameFlag.isGameOver || GameGlobal.currentTaskID == 101100)
    {
      return;
    }

    if(pauseMenu.activeSelf)
    {
      Resume();
    }
    else
    {
      Pause();
    }
  }
}
