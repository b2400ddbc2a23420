using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Persistent text tip with one OK button. The action given to Show runs when the tip is closed
/// with OK; closing it through Hide (the back key) skips it.
/// </summary>
public class TextTips : MonoBehaviour
{
	public NativeTextSprite words;
	public TouchableObject okButton;

	public static bool isActive = false;

	private static TextTips _instance;

	private Action _eventOnOk;

	void Awake()
	{
		_instance = this;
		DontDestroyOnLoad(gameObject);
		transform.position = new Vector3(0, 0, -450);
		okButton.SetClickEvent(() =>
		{
			SoundManager.GetInstance().Play("common_click", 1);
			Action ok = _eventOnOk;
			Hide();
			if (ok != null)
			{
				ok();
			}
		});
	}

	public static TextTips GetInstance()
	{
		if (_instance == null)
		{
			_instance = (Instantiate(PrefabAssetManager.Load("Local/CommonUI/TextTips", typeof(GameObject), false)) as GameObject).GetComponent<TextTips>();
			_instance.gameObject.SetActive(false);
		}
		return _instance;
	}

	/// <summary>
	/// With autoHide the tip closes by itself after two seconds, without running the action.
	/// </summary>
	public void Show(string text, bool autoHide, Action eventOnOk = null)
	{
		isActive = true;
		_eventOnOk = eventOnOk;
		gameObject.SetActive(true);
		words.text = text;
		SoundManager.GetInstance().Play("sound_tips", 1);
		StopAllCoroutines();
		if (autoHide)
		{
			StartCoroutine(SelfHide());
		}
	}

	private IEnumerator SelfHide()
	{
		yield return new WaitForSeconds(2f);
		Hide();
	}

	public static void Hide()
	{
		isActive = false;
		if (_instance == null)
		{
			return;
		}
		_instance._eventOnOk = null;
		_instance.gameObject.SetActive(false);
	}
}
