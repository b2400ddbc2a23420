using System;
using UnityEngine;

/// <summary>
/// Full-screen tutorial speech: a character with a main and a small text over a mask. A tap on
/// the mask closes it and runs the action. Shown with enableTimeScale false, it pauses the game
/// until closed. The back key is off while it shows.
/// </summary>
public class TutorialMask : MonoBehaviour
{
	public GameObject person;
	public NativeTextSprite mainText;
	public NativeTextSprite smallText;
	public TouchableObject mask;

	public static bool isActive = false;

	private static TutorialMask _instance;
	private static bool _personFadeIn = false;

	private Action _callBack;
	private bool _pausedGame;

	void Awake()
	{
		_instance = this;
		DontDestroyOnLoad(gameObject);
		transform.position = new Vector3(0, 0, -395);
		mask.SetClickEvent(() =>
		{
			Action callBack = _callBack;
			Hide();
			if (callBack != null)
			{
				callBack();
			}
		});
	}

	public static TutorialMask GetInstance()
	{
		if (_instance == null)
		{
			_instance = (Instantiate(PrefabAssetManager.Load("Local/CommonUI/TutorialMask", typeof(GameObject), false)) as GameObject).GetComponent<TutorialMask>();
			_instance.gameObject.SetActive(false);
		}
		return _instance;
	}

	/// <summary>
	/// While on, the character slides in at each Show instead of appearing in place.
	/// </summary>
	public static void SetPersonFadeIn(bool isFadeIn)
	{
		_personFadeIn = isFadeIn;
	}

	public void Show(PersonType type, string main, string small = "", Action callBack = null, bool enableTimeScale = true)
	{
		isActive = true;
		_callBack = callBack;
		SoundManager.GetInstance().Play("tutorial_appear", 1f);
		gameObject.SetActive(true);
		GameGlobal.isBackEnable = false;

		foreach (PersonType t in Enum.GetValues(typeof(PersonType)))
		{
			person.transform.Find(t.ToString()).gameObject.SetActive(t == type);
		}
		mainText.text = main;
		smallText.text = small;
		smallText.gameObject.SetActive(!string.IsNullOrEmpty(small));

		person.transform.localPosition = new Vector3(-250, -60, -1);
		if (_personFadeIn)
		{
			iTween.MoveFrom(person, person.transform.position + new Vector3(-350, 0, 0), 0.4f);
		}

		_pausedGame = !enableTimeScale;
		if (_pausedGame)
		{
			GameGlobal.SetTimeScale(false);
		}
	}

	public void Hide()
	{
		isActive = false;
		_callBack = null;
		gameObject.SetActive(false);
		GameGlobal.isBackEnable = true;
		if (_pausedGame)
		{
			_pausedGame = false;
			GameGlobal.SetTimeScale(true);
		}
	}
}
