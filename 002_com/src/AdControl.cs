using UnityEngine;

/// <summary>
/// The lobby's slider (banner) ad and the full-screen ad after a won battle. The ad networks
/// have no ad ready here, so nothing is shown.
/// </summary>
public class AdControl : MonoBehaviour
{
	private static AdControl _instance;

	public bool isSliderAdShow = false;

	public static AdControl instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new GameObject("AdControl").AddComponent<AdControl>();
			}
			return _instance;
		}
	}

	void Awake()
	{
		_instance = this;
		DontDestroyOnLoad(gameObject);
	}

	public void HideSliderAd()
	{
		isSliderAdShow = false;
	}

	public void ShowBigAd()
	{
		Log.Normal("big ad: none ready");
	}
}
