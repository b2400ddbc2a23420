using System;
using UnityEngine;

/// <summary>
/// Persistent dialog with a text, an OK button and an optional cancel button. OK runs the OK
/// action; cancel, the close button and the back key run the cancel action. Each action runs once.
/// </summary>
public class ConfirmWindow : MonoBehaviour
{
	public NativeTextSprite words;
	public TouchableObject okButton;
	public TouchableObject cancelButton;
	public TouchableObject closeButton;

	public static bool isActive = false;

	private static ConfirmWindow _instance;

	private Action _eventOnOk;
	private Action _eventOnCancel;
	private Action _eventOnShowEnd;
	private bool _closeEnable = true;

	void Awake()
	{
		_instance = this;
		DontDestroyOnLoad(gameObject);
		transform.position = new Vector3(0, 0, -360);

		okButton.SetClickEvent(() =>
		{
			SoundManager.GetInstance().Play("common_click", 1);
			Action ok = _eventOnOk;
			Hide();
			ResetCallBack();
			if (ok != null)
			{
				ok();
			}
		});
		cancelButton.SetClickEvent(() =>
		{
			SoundManager.GetInstance().Play("common_click", 1);
			Hide();
			DoCancelEvent();
		});
		closeButton.SetClickEvent(() =>
		{
			Hide();
			DoCancelEvent();
		});
	}

	public static ConfirmWindow GetInstance()
	{
		if (_instance == null)
		{
			_instance = (Instantiate(PrefabAssetManager.Load("Local/CommonUI/ConfirmWindow", typeof(GameObject), false)) as GameObject).GetComponent<ConfirmWindow>();
			_instance.gameObject.SetActive(false);
		}
		return _instance;
	}

	/// <summary>
	/// Shows the dialog. eventOnShowEnd runs once the dialog is up; without hasCancel only OK
	/// (and the close button, unless SetCloseButtonState turned it off) is offered.
	/// </summary>
	public void InitialWindow(string text, Action eventOnOk = null, Action eventOnCancel = null, Action eventOnShowEnd = null, bool hasCancel = true)
	{
		isActive = true;
		SoundManager.GetInstance().Play("sound_tips", 1);
		_eventOnOk = eventOnOk;
		_eventOnCancel = eventOnCancel;
		_eventOnShowEnd = eventOnShowEnd;

		gameObject.SetActive(true);
		words.text = text;
		cancelButton.gameObject.SetActive(hasCancel && _closeEnable);
		closeButton.gameObject.SetActive(_closeEnable);

		transform.localScale = new Vector3(0.7f, 0.7f, 1);
		iTween.ScaleTo(gameObject, iTween.Hash("scale", Vector3.one, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic,
			"ignoretimescale", true, "oncomplete", "OnShowEnd", "oncompletetarget", gameObject));
	}

	/// <summary>
	/// Turned off, the dialog can only be left through OK (the tutorials use this).
	/// </summary>
	public void SetCloseButtonState(bool enable)
	{
		_closeEnable = enable;
		closeButton.gameObject.SetActive(enable);
		if (!enable)
		{
			cancelButton.gameObject.SetActive(false);
		}
	}

	void OnShowEnd()
	{
		if (_eventOnShowEnd != null)
		{
			Action onShowEnd = _eventOnShowEnd;
			_eventOnShowEnd = null;
			onShowEnd();
		}
	}

	public void Hide()
	{
		isActive = false;
		iTween.Stop(gameObject);
		gameObject.SetActive(false);
	}

	public void DoCancelEvent()
	{
		Action cancel = _eventOnCancel;
		ResetCallBack();
		if (cancel != null)
		{
			cancel();
		}
	}

	private void ResetCallBack()
	{
		_eventOnOk = null;
		_eventOnCancel = null;
		_eventOnShowEnd = null;
	}
}
