using UnityEngine;

/// <summary>
/// The lobby's slider (banner) ad and the full-screen ad after a won battle.
/// </summary>
public class AdControl : MonoBehaviour
{
	private static AdControl _instance;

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
	}

	/// <summary>
	/// Shows a cached full-screen ad of Chartboost, else of AppLovin; none when neither has one.
	/// </summary>
	public void ShowBigAd()
	{
		if (Chartboost.CBBinding.hasCachedInterstitial(null))
		{
			Chartboost.CBBinding.showInterstitial(null);
		}
		else if (AppLovin.HasPreloadedInterstitial())
		{
			AppLovin.ShowInterstitial();
		}
	}
}
