using UnityEngine;

/// <summary>
/// Offer of the starter pack (store item 7). A popup shown by the game itself (isAuto) counts
/// toward GameFlag.startPackOpenTimes, which callers keep below three per launch.
/// </summary>
public class StarterPackControl : MonoBehaviour
{
	public TouchableObject buyButton;
	public TouchableObject closeButton;

	private const int STARTER_PACK_INDEX = 7;

	private static StarterPackControl _instance;

	void Awake()
	{
		_instance = this;
		DontDestroyOnLoad(gameObject);
		transform.position = new Vector3(0, 0, -358);
		buyButton.SetClickEvent(() =>
		{
			SoundManager.GetInstance().Play("common_click", 1);
			Hide();
			IAPHelper.SetGemsID(STARTER_PACK_INDEX);
			IAPHelper.LaunchPurchase(IAPHelper.iapEvent[STARTER_PACK_INDEX]);
		});
		closeButton.SetClickEvent(() =>
		{
			SoundManager.GetInstance().Play("common_click", 1);
			Hide();
		});
	}

	private static StarterPackControl GetInstance()
	{
		if (_instance == null)
		{
			_instance = (Instantiate(PrefabAssetManager.Load("Local/CommonUI/StarterPack", typeof(GameObject), false)) as GameObject).GetComponent<StarterPackControl>();
		}
		return _instance;
	}

	public static void Show(bool isAuto)
	{
		if (isAuto)
		{
			GameFlag.startPackOpenTimes++;
		}
		GetInstance().gameObject.SetActive(true);
	}

	private void Hide()
	{
		gameObject.SetActive(false);
	}
}
