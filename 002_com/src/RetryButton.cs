/*
 * Labels the retry button with localized text, with Spanish and French layout adjustments. A click
 * restarts the battle. Outside activity missions the player first confirms, and if their warPoint
 * is below the task's wpCost the power window opens instead.
 */
using UnityEngine;
using com.lantevan.battle;

public class RetryButton : BaseMonoBehaviour
{
  void Awake ()
  {
    NativeTextSprite text = transform.Find("Text").GetComponent<NativeTextSprite>();
    text.text = StaticData.textSettings.RETRY_BUTTON;
    
    if(StaticData.language == SystemLanguage.Spanish.ToString())
    {
      UtilsForTransform.SetLocalScaleX(text.transform, 0.8f);
    }
    else if(StaticData.language == SystemLanguage.French.ToString())
    {
      // French text is scaled to 0.8 width, moved and given a tighter line height, and
      // AnimationForCoroutine.GetPlusStringByTotal is applied to it with 150.
      text.textMesh.lineHeight = -25;
      text.transform.localPosition = new Vector3(2, 30, -1);
      UtilsForTransform.SetLocalScaleX(text.transform, 0.8f);
      AnimationForCoroutine.GetPlusStringByTotal(text,150);
    }

    touchableObject.SetClickEvent(() =>
    {
        if(GameGlobal.missionType != MissionType.ActivityMission)
        {
          ConfirmWindow.GetInstance().InitialWindow(StaticData.textSettings.LOSE_WP_TIPS, () =>
          {
            if(UserInformation.warPoint < LevelData.gamingData[GameGlobal.currentTaskID].wpCost)
            {
              AddPowerWindow.GetInstance().Show();
            }
            else
            {
              TutorialsControler.SetSmallStep(0);
              GameGlobal.BeginNewBattle(null);
            }

          }, null, null, false);
          
        
        }
        else
        {
          // Activity missions restart at once, with no confirm window and no cost check.
          TutorialsControler.SetSmallStep(0);
          GameGlobal.BeginNewBattle(null);
        }
    });
  }

}
