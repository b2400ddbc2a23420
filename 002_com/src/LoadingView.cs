using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Scene changes behind the loading screen. LoadLevelAsync shows the loading screen for a frame,
/// then loads the scene asynchronously; the scene it leaves goes on a page stack so that
/// LoadLevelBack (the back key) returns to it. One load at a time: a request during a load is
/// ignored. The loading screen object is kept across scenes. In the boot scene it also runs the
/// boot, each time that scene is loaded.
/// </summary>
public class LoadingView : MonoBehaviour
{
	/// <summary>
	/// The last scene loaded here; None until the first load.
	/// </summary>
	public static SceneType currentScene = SceneType.None;
	public static bool isLoading = false;

	private static LoadingView _instance;
	private static readonly Stack<SceneType> _pageStack = new Stack<SceneType>();

	public static void LoadLevelAsync(SceneType scene, Action onLoaded = null)
	{
		if (isLoading)
			return;
		if (currentScene != SceneType.None && currentScene != scene)
			_pageStack.Push(currentScene);
		Load(scene, onLoaded);
	}

	public static void LoadLevelBack()
	{
		if (isLoading || _pageStack.Count == 0)
			return;
		Load(_pageStack.Pop(), null);
	}

	public static void ClearPageStack()
	{
		_pageStack.Clear();
	}

	private static void Load(SceneType scene, Action onLoaded)
	{
		if (_instance == null)
		{
			new GameObject("LoadingView").AddComponent<LoadingView>();
		}
		isLoading = true;
		_instance.StartCoroutine(_instance.RoutineLoad(scene, onLoaded));
	}

	void Awake()
	{
		if (_instance != null && _instance != this)
		{
			Destroy(gameObject);
			return;
		}
		_instance = this;
		DontDestroyOnLoad(gameObject);
	}

	void Start()
	{
		// The first scene is loaded by the player, not here.
		if (_instance == this && Application.loadedLevelName == SceneType.BootStrap.ToString())
			StartCoroutine(RoutineBoot());
	}

	/// <summary>
	/// Binds the shipped data bundle, and the folder of the downloaded packs as the external one
	/// (read at each load of a pack's prefab, so a pack downloaded later is in it), checks the
	/// version (which gives the game server's address), connects, then waits for the log-in choice
	/// (Guest, Facebook or Google+); once the player's data is in, a new player names himself
	/// (LogonPage), then the tutorial battle or the menu loads. A failed or cancelled Facebook or
	/// Google+ log-in offers the choice again. The boot is a new start: the daily tasks, kept
	/// across scenes, close, and the back key leads to no scene left before it.
	/// </summary>
	private IEnumerator RoutineBoot()
	{
		DailyTaskWindow tasks = (DailyTaskWindow)FindObjectOfType(typeof(DailyTaskWindow));
		if (tasks != null)
			tasks.Hide();
		ClearPageStack();
		AssetBundle bundle = AssetBundle.CreateFromFile(Application.streamingAssetsPath);
		DataAssetManager.Bind(bundle);
		PrefabAssetManager.Bind(bundle);
		PrefabAssetManager.Bind(AssetBundle.CreateFromFile(Application.persistentDataPath), true);
		yield return AssetDownLoadControl.UpdateApk();
		NetworkCenter.Connect();
		while (NetworkCenter.CheckNetWorkConnectError())
			yield return null;
		ChooseLogon choose = (ChooseLogon)FindObjectOfType(typeof(ChooseLogon));
		Action logIn = () => NetworkCenter.Login(() => NetworkCenter.InitialGameData(EnterGame, true));
		choose.delegateGuest = logIn;
		choose.delegateGooglePlus = () => GooglePlusManager.Logon(logIn);
		choose.delegateFBLogon = () =>
		{
			choose.gameObject.SetActive(false);
			FacebookManager.instance.FBLogin(EnterGame);
		};
		FacebookManager.instance.delegateFBLogonField += () => choose.gameObject.SetActive(true);
	}

	private static void EnterGame()
	{
		if (string.IsNullOrEmpty(UserInformation.nickName))
		{
			LoadLevelAsync(SceneType.LogonPage, ChooseName);
		}
		else if (TutorialsControler.GetCurrentStep() <= 1)
		{
			// A new player's first battle is the tutorial's own task.
			TutorialsControler.InitialTutorialStep();
			LoadLevelAsync(SceneType.Test_Qi);
		}
		else
		{
			LoadLevelAsync(SceneType.Menu);
		}
	}

	/// <summary>
	/// LogonPage: the name (Next), then the portrait (Start), which goes to the server before the
	/// game goes on.
	/// </summary>
	private static void ChooseName()
	{
		PutNamePage namePage = (PutNamePage)FindObjectOfType(typeof(PutNamePage));
		ChooseHeroType heroPage = (ChooseHeroType)FindObjectOfType(typeof(ChooseHeroType));
		heroPage.gameObject.SetActive(false);
		namePage.delegateNext = () =>
		{
			namePage.gameObject.SetActive(false);
			heroPage.gameObject.SetActive(true);
		};
		heroPage.delegateStartGame = () => NetworkCenter.UpdateName(GameGlobal.registerName, GameGlobal.registerImageIndex, () =>
		{
			UserInformation.nickName = GameGlobal.registerName;
			UserInformation.defaultImageIndex = GameGlobal.registerImageIndex;
			EnterGame();
		});
	}

	private IEnumerator RoutineLoad(SceneType scene, Action onLoaded)
	{
		// The loading screen is drawn for one frame before the load starts.
		yield return null;
		// The windows of the scene left go with it, and so does their back key handler.
		BackController.hasWindowOpen = false;
		yield return Application.LoadLevelAsync(scene.ToString());
		currentScene = scene;
		SceneController.currentScene = scene;
		isLoading = false;
		if (scene == SceneType.BootStrap)
			StartCoroutine(RoutineBoot());
		if (onLoaded != null)
			onLoaded();
	}
}
