/*
 * Blocking overlay shown during network requests, with its state held in static fields. Show
 * records a start time and activates it, and Update checks elapsed time each frame, showing
 * loading text after one second and treating timeOutCount seconds as a timeout.
 */
using UnityEngine;

public class NetWorkMask : MonoBehaviour {
    public GameObject loadingText;
	private static NetWorkMask _instance;

	private static float _beginTime;

	public static int timeOutCount = 40;

	private static string _msg = string.Empty;

	private static bool _connecting;

	public static bool isActive;

    void Awake()
    {
        _instance = this;
        DontDestroyOnLoad(gameObject);
    }

    public static NetWorkMask GetInstance() {
        if (_instance == null) {
            _instance = (Instantiate(PrefabAssetManager.Load("Local/CommonUI/NetWorkMask", typeof(GameObject), false)) as GameObject).GetComponent<NetWorkMask>();
        }
        return _instance;
    }
    public void Show(){
		
		isActive = true;
		ShowLoading (false);
		// In test mode the overlay is hidden at once and no timing starts.
		if (GameGlobal.isTest) {
			GetInstance().gameObject.SetActive(false);
			return;		
		}
		_connecting = true;
		_beginTime = Time.time;
		GetInstance().gameObject.SetActive(true);
		GetInstance().gameObject.transform.position = new Vector3(0, 0, -440);
		CancelInvoke();

	}

	void BeginConnect(){
		if (Time.time - _beginTime > 1f) {
			ShowLoading(true);
		}
		
		if (Time.time - _beginTime > timeOutCount) {
			Hide();
			// On timeout the app returns to the first page unless a TextTips is showing or the
			// scene is None; while tips show, the timer restarts instead.
			if (!TextTips.isActive) {
				if (LoadingView.currentScene != SceneType.None) {
					NetworkCenter.ToFirstPage();				
				}

			} else {
				_beginTime = Time.time;			
			}
		}


	}

	public void ShowLoading(bool isVisible){
		loadingText.SetActive (isVisible);
	}

	public static void Hide(){
		
		isActive = false;
		_beginTime = Time.time;

		// The flags are cleared even when no instance exists yet.
		if (_instance == null) {
			return;		
		}

		GetInstance().gameObject.SetActive(false);
		_connecting = false;
	}

	void Update(){
		BeginConnect ();
	}
}
