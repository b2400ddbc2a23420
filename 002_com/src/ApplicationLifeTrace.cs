/*
 * Boots the app once per run. The first instance of this component picks a UI language and sets
 * landscape-only rotation. It then loads prefs and ids, sets up analytics and keeps itself alive
 * across scene loads; any later copy destroys itself. Start sets up ads, sign-in and purchases,
 * then starts a coroutine that waits for ad data. Resuming from pause either shows a reconnect
 * dialog or runs a pending download callback, and quitting saves prefs and disconnects.
 */
using System;
using System.Collections;
using com.google.play.logcat;
using UnityEngine;

public class ApplicationLifeTrace : MonoBehaviour
{
	private const string ChartBoostID = "YOUR_CHARTBOOST_APP_ID";

	private const string ChartBoostSignature = "YOUR_CHARTBOOST_APP_SIGNATURE";

	private const string VungleAppID = "YOUR_VUNGLE_APP_ID";

	public SystemLanguage testLanguage;

	/// <summary>
	/// Assigned at the end of Awake by the first instance; any later instance finds it non-null and
	/// destroys its own GameObject.
	/// </summary>
	private static ApplicationLifeTrace _instance;

	[SerializeField]
	private Countly _countly;

	[SerializeField]
	private CountlyForZEO _eventCountly;

	private int _stepCount;

	private int _assetVersion = 1;

	[ContextMenu("ClearPref")]
	public void ClearPref()
	{
		PlayerPrefs.DeleteAll();
	}

	private void Awake()
	{
		LogCollector.init();
		// LogCollector.init runs before this check, so it also runs for duplicate instances.
		if (_instance != null)
		{
			UnityEngine.Object.Destroy(base.gameObject);
			return;
		}
		ChooseLanguage();
		SetRotationFit();
		FacebookManager.instance.Init();
		PlayerPrefControler.LoadPrefs();
		GameGlobal.GetFacebookIds();
		GameGlobal.GetGoogleIds();
		SceneController.Reset();
		AndroidSystem.AquireScreenAwake();
		try
		{
			// China users get neither tracker started (AutoStart off); everyone else gets both
			// initialized. The empty catch discards any exception here so Awake still reaches
			// DontDestroyOnLoad and the instance assignment.
			if (DataAnalysis.IsChinaUser)
			{
				_countly.AutoStart = false;
				_eventCountly.AutoStart = false;
			}
			else
			{
				_countly.Init("http://countly.example", "YOUR_COUNTLY_APP_KEY", "1.0.10");
				_eventCountly.Init("http://event.example:8089", "YOUR_EVENT_APP_KEY", "1.0.10");
			}
		}
		catch
		{
		}
		UnityEngine.Object.DontDestroyOnLoad(base.gameObject);
		_instance = this;
		GameFlag.startPackOpenTimes = 0;
		ImmersiveMode.AddCurrentActivity();
	}

	private void SetRotationFit()
	{
		UnityEngine.Screen.orientation = ScreenOrientation.AutoRotation;
		UnityEngine.Screen.autorotateToLandscapeLeft = true;
		UnityEngine.Screen.autorotateToLandscapeRight = true;
		UnityEngine.Screen.autorotateToPortrait = false;
		UnityEngine.Screen.autorotateToPortraitUpsideDown = false;
	}

	private void ChooseLanguage()
	{
		SystemLanguage systemLanguage = Application.systemLanguage;
		// Only six languages besides English are kept; any other, for example Japanese, becomes
		// English, so the switch's default branch is never reached.
		if (systemLanguage != SystemLanguage.Spanish && systemLanguage != SystemLanguage.Portuguese && systemLanguage != SystemLanguage.Russian && systemLanguage != SystemLanguage.French && systemLanguage != SystemLanguage.German && systemLanguage != SystemLanguage.Italian)
		{
			systemLanguage = SystemLanguage.English;
		}
		// Stores the enum name, for example "German".
		StaticData.language = systemLanguage.ToString();
		switch (systemLanguage)
		{
		case SystemLanguage.English:
			StaticData.textSettings = new TextNamesEnglish();
			break;
		case SystemLanguage.German:
			StaticData.textSettings = new TextNamesGerman();
			break;
		case SystemLanguage.Italian:
			StaticData.textSettings = new TextNamesItalian();
			break;
		case SystemLanguage.Portuguese:
			StaticData.textSettings = new TextNamesPortuguese();
			break;
		case SystemLanguage.Russian:
			StaticData.textSettings = new TextNamesRussian();
			break;
		case SystemLanguage.Spanish:
			StaticData.textSettings = new TextNamesSpanish();
			break;
		case SystemLanguage.French:
			StaticData.textSettings = new TextNamesFrench();
			break;
		default:
			StaticData.textSettings = new TextNamesEnglish();
			break;
		}
		TutorialsControler.SetTutorialLanguage(systemLanguage);
	}

	private void Start()
	{
		AppLovin.InitializeSdk();
		Chartboost.CBBinding.init(ChartBoostID, ChartBoostSignature);
		GooglePlusManager.Init();
		IAPHelper.Setup();
		StartCoroutine(RoutineInitAd());
	}

	private void OnApplicationQuit()
	{
		PlayerPrefControler.SavePrefs();
		NetworkCenter.DisConnect();
	}

	private void OnEnable()
	{
		Chartboost.CBBinding.init(ChartBoostID, ChartBoostSignature);
	}

	private void OnApplicationPause(bool paused)
	{
		Chartboost.CBBinding.pause(paused);
		// Releases the screen wake lock while paused and acquires it again on resume.
		if (paused)
		{
			AndroidSystem.ReleaseScreenAwake();
		}
		else
		{
			AndroidSystem.AquireScreenAwake();
		}
		if (!paused)
		{
			// After a resume with a network error, both buttons of the confirm window reconnect
			// and log in; with no error, a pending download callback runs instead.
			if (NetworkCenter.CheckNetWorkConnectError())
			{
				ConfirmWindow.GetInstance().InitialWindow(StaticData.textSettings.NETWORK_ERROR, delegate
				{
					NetworkCenter.ConnectServerAndLogin();
				}, delegate
				{
					NetworkCenter.ConnectServerAndLogin();
				}, null, false);
			}
			else
			{
				Log.Normal("DynamicResources.downloadCallBack!=null++" + (DynamicResources.downloadCallBack != null));
				if (DynamicResources.downloadCallBack != null)
				{
					DynamicResources.downloadCallBack();
				}
			}
		}
	}

	private void OnDisable()
	{
		Chartboost.CBBinding.destroy();
	}

	private IEnumerator RoutineInitAd()
	{
		FTGameAdLoader.StartLoad(3);
		Lantevan.BannerAd.FTAdGlobalSetting.LoadSetting();
		float time = Time.realtimeSinceStartup;
		// Yields one frame per pass. The loop ends only once FTAdGlobalSetting.isDone is true and
		// either FTGameAdLoader.isDone is true or the real-time bound has passed.
		while ((Time.realtimeSinceStartup - time < 10000000f && !FTGameAdLoader.isDone) || !Lantevan.BannerAd.FTAdGlobalSetting.isDone)
		{
			yield return 0;
		}
		// Only incremented here, once the ad wait has finished.
		_stepCount++;
	}

	private void Update()
	{
		// From tutorial step 11 on, each frame's delta time is added to inHalloweenTime.
		if (TutorialsControler.GetCurrentStep() >= 11)
		{
			PlayerPrefControler.inHalloweenTime += Time.deltaTime;
		}
	}
}
