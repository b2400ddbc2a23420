/*
 * Shows a drop-down warning with three buttons. Close slides it away, and continue hides it at
 * once and runs the callback given to Show. Check loads the gun dialog or the device center scene,
 * depending on which PowerTipsUI warning is set. Each Show replaces the stored callback.
 */
using System;
using UnityEngine;
using com.lantevan.battle;

public class CheckPowerWindow : MonoBehaviour
{
    public TouchableObject closeBt;
    public TouchableObject continueButton;
    public TouchableObject checkButton;

    public NativeTextSprite content;
    public Sprite image;

    Action _delegateOnContinue;

    void Awake()
    {
        continueButton.transform.Find("Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.GO_BUTTON;
        checkButton.transform.Find("Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.CHECK_BUTTON;

        content.text = StaticData.textSettings.POWER_GO_TIPS;
        AnimationForCoroutine.GetPlusStringByTotal(content, 400);

        closeBt.gameObject.SetActive(true);

        closeBt.SetClickEvent(() =>
        {
            Hide();
        });

        continueButton.SetClickEvent(() =>
        {
            // Unlike the close button, continue skips the slide-out and deactivates the window
            // before running the callback.
            gameObject.SetActive(false);
            if (_delegateOnContinue != null)
            {
                _delegateOnContinue();
            }
        });

        // With neither warning set, the check button does nothing.
        checkButton.SetClickEvent(() =>
        {
            if (PowerTipsUI.gunWarning)
            {
                MenuManager.menuState = MenuSceneState.GunDialogShow;
                GameGlobal.toGunDialogFromMissionMap = true;
                LoadingView.LoadLevelAsync(SceneType.Menu, null);

                DataAnalysis.CheckWeapons();
            }
            else if (PowerTipsUI.deviceWarning)
            {
                GameGlobal.toDeviceCenterFromMissionMap = true;
                LoadingView.LoadLevelAsync(SceneType.DeviceCenter, null);

                DataAnalysis.CheckDevices();
            }

        });
    }

    public void Show(Action callBack)
    {
        gameObject.SetActive(true);
        gameObject.transform.position = new Vector3(0, 515, -260);

        _delegateOnContinue = callBack;

        // The window starts above the view at y 515 and drops to y 15. Ignoretimescale lets the
        // tween run even while Time.timeScale is 0.
        iTween.MoveTo(gameObject, iTween.Hash(
                "y", 15,
                "easetype", iTween.EaseType.easeOutBack,
                "time", 0.4f,
                "ignoretimescale", true));
    }

    public void Hide()
    {
        iTween.MoveTo(gameObject, iTween.Hash(
                "y", 500,
                "easetype", iTween.EaseType.easeInBack,
                "time", 0.4f,
                "oncomplete", "EndOfHide",
                "ignoretimescale", true));
    }

    /// <summary>
    /// iTween calls this by name from Hide's oncomplete, so the window deactivates only after it
    /// has risen to y 500.
    /// </summary>
    void EndOfHide()
    {
        gameObject.SetActive(false);
    }
}
