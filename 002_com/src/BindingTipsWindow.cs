using UnityEngine;

/// <summary>
/// After a purchase by a player whose account is not bound yet: asks to log in with Facebook to
/// keep the game data. The back key closes it.
/// </summary>
public class BindingTipsWindow : MonoBehaviour
{
	public NativeTextSprite words;
	public TouchableObject facebookButton;
	public TouchableObject closeButton;

	public static bool isBindShow = false;

	private static BindingTipsWindow _instance;

	public static BindingTipsWindow instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = (Instantiate(PrefabAssetManager.Load("Local/CommonUI/BindingTipsWindow", typeof(GameObject), false)) as GameObject).GetComponent<BindingTipsWindow>();
				_instance.gameObject.SetActive(false);
			}
			return _instance;
		}
	}

	void Awake()
	{
		_instance = this;
		DontDestroyOnLoad(gameObject);
		transform.position = new Vector3(0, 0, -355);
		facebookButton.SetClickEvent(() =>
		{
			SoundManager.GetInstance().Play("common_click", 1);
			Hide();
			FacebookManager.instance.FBLogin(null);
		});
		closeButton.SetClickEvent(() =>
		{
			SoundManager.GetInstance().Play("common_click", 1);
			Hide();
		});
	}

	public void Show()
	{
		isBindShow = true;
		words.text = StaticData.textSettings.BIND_TIPS;
		gameObject.SetActive(true);
		BackController.hideWindow = Hide;
	}

	public void Hide()
	{
		isBindShow = false;
		gameObject.SetActive(false);
	}
}
