/*
 * Each frame, when the global flags allow it, reacts to the Escape key, which is also the Android
 * back button. It closes the first open window in a fixed priority order, and otherwise falls back
 * to an action based on the current scene. Other code registers its own back handling in three
 * ways: it sets hasWindowOpen with SetBackEvent, assigns hideWindow for the Halloween shop and
 * binding tips cases, or subscribes to showPauseWindow for the Test_Qi scene.
 */
using System;
using UnityEngine;

public class BackController : MonoBehaviour {
	static bool _hasWindowOpen = false;

	public static bool hasWindowOpen
	{
		set
		{
			_hasWindowOpen = value;
			// Clearing the flag also drops the registered back action, so SetBackEvent must be
			// called again after the flag is set once more.
			if(value == false)
				_eventOnBack = null;
		}
		get
		{
			return _hasWindowOpen;
		}
	}
	
	static Action _eventOnBack = null;

	public static void SetBackEvent(Action eventOnBack)
	{
		_eventOnBack = eventOnBack;

	}

	public static System.Action hideWindow = null;

	void HandleBackEvent () 
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// The sound plays before the checks, even when the key ends up doing nothing.
			SoundManager.GetInstance().Play("button", 1f);

			// Only the first matching branch acts, so when several windows are open, the one
			// listed earlier closes first.
			if(TextTips.isActive)
			{
				TextTips.Hide();
			}
			else if(NetWorkMask.isActive)
			{
				// While the network mask shows, the key is ignored.
				return;
			}
			else if(RewardWindowView.isActive)
			{
				RewardWindowView.GetInstance().Hide();
			}
			else if(ConfirmWindow.isActive)
			{
				ConfirmWindow.GetInstance().Hide();
				ConfirmWindow.GetInstance().DoCancelEvent();
			}
			else if(DynamicResources.isDownloading)
			{
				ExitGameController.GetInstance().ShowExitWindow();
			}
			else if(GemsExchangeWindow.isActive)
			{
				GemsExchangeWindow.GetInstance().Hide();
			}
			else if(GemsWindowView.isActive)
			{
				GemsWindowView.GetInstance().Hide();
			}
			else if(TipsWindow.isShow)
			{
				TipsWindow.Hide();
			}
			else if(LikeWindow.isShow)
			{
				LikeWindow.GetInstance().Hide();
			}
			else if(AddPowerWindow.isActive)
			{
				AddPowerWindow.GetInstance().Hide();
			}
			else if(HalloweenShop.isOpen)
			{
				if(hideWindow != null)
				{
					hideWindow();
					// Cleared after use, so a second press cannot call the same hide action twice.
					hideWindow = null;
				}
			}
			else if(NoticesWindow.isActive)
			{
				NoticesWindow.GetInstance().Hide();
			}
			else if(BindingTipsWindow.isBindShow)
			{
				if(hideWindow != null)
				{
					hideWindow();
					hideWindow = null;
				}
			}
			else if(_hasWindowOpen)
			{
				if(_eventOnBack != null)
				{
					_eventOnBack();
				}
			}
			else if(LoadingView.currentScene == SceneType.Test_Qi)
			{
				if(showPauseWindow != null)
				{
					showPauseWindow();
				}
			}
			else if(LoadingView.currentScene == SceneType.Menu || LoadingView.currentScene == SceneType.Battle_Elf
			        || LoadingView.currentScene == SceneType.LogonPage)
			{
				ExitGameController.GetInstance().ShowExitWindow();
			}
			else
			{
				// Any scene not named above goes back one level instead of offering to exit.
				LoadingView.LoadLevelBack();
			}
		}
	}

	public static event Action showPauseWindow;

	// Update is called once per frame
	void Update () 
	{
		if(GameGlobal.isBackEnable && !GameGlobal.isAnimationPlay && !LoadingView.isLoading && !CloudAnimation.isActive)
		{
			HandleBackEvent();
		}
	}
}
