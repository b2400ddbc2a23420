/*
 * Hides or shows the Android navigation bar by calling setSystemUiVisibility on the current
 * activity's decor view. Initial caches the activity, window and decor view through the Unity
 * player class and does nothing off Android, so every other call needs it to have run on Android
 * first. The Java calls are posted with runOnUiThread because Android accepts view changes only on
 * its UI thread. SetNavState picks show or hide from where a touch began.
 */
using UnityEngine;

public class NavigationControl : MonoBehaviour
{
#region----2016.2.1
	/// <summary>
	/// Same values as Android's View flag constants of these names.
	/// </summary>
	private const int SYSTEM_UI_FLAG_HIDE_NAVIGATION = 2;
	private const int SYSTEM_UI_FLAG_FULLSCREEN = 4;

	private static AndroidJavaObject activityInstance = null;
	private static AndroidJavaObject windowInstance = null;
	private static AndroidJavaObject viewInstance = null;
    public static int navFlag = 0;
    #region Delegates
    public delegate int GetFlag();
    #endregion

    public static void HideNav()
    {
		NavigationControl.viewInstance.Call ("setSystemUiVisibility", SYSTEM_UI_FLAG_HIDE_NAVIGATION);
    }

    public static void ShowNav()
    {
		NavigationControl.viewInstance.Call ("setSystemUiVisibility", 0);
    }

	public static int GetNav()
	{
		return NavigationControl.viewInstance.Call<int>("getSystemUiVisibility");
	}


	/// <summary>
	/// On other platforms all three references stay null, and HideNav, ShowNav and GetNav would
	/// then throw a NullReferenceException.
	/// </summary>
	public static void Initial()
	{
		if (Application.platform != RuntimePlatform.Android)
			return;

		using(AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			NavigationControl.activityInstance = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
			NavigationControl.windowInstance = NavigationControl.activityInstance.Call<AndroidJavaObject>("getWindow");
			NavigationControl.viewInstance = NavigationControl.windowInstance.Call<AndroidJavaObject>("getDecorView");
		}
	}

    #region Delegates
    public delegate void RunPtr();
    #endregion
	public static void SetNavState()
	{
        if (NavigationControl.viewInstance != null)
        {
			// Because of the break below, only the first touch in the Began phase this frame is
			// handled.
			for(int i = 0; i < Input.touches.Length; ++i)
			{
				if (Input.touches[i].phase == TouchPhase.Began)
				{
					Vector2 realPosition = SingletonMonoBehaviour<Camera2D>.instance.camera.ScreenToWorldPoint(new Vector3(Input.touches[i].position.x, Input.touches[i].position.y, 0));
					Debug.Log("Positon" + realPosition);
					AndroidJavaRunnable RunThis;
					// The position is in 2D camera world space: a touch starting right of x 425
					// shows the bar and any other position hides it, so x 500 shows and x 100
					// hides.
					if (realPosition.x > 425)
						RunThis = new AndroidJavaRunnable(ShowNav);
					else 
						RunThis = new AndroidJavaRunnable(HideNav);
					NavigationControl.activityInstance.Call("runOnUiThread", new object[1] { RunThis });
					break;
				}
			}
		}
    }

	public static void HideNavigation()
	{
		AndroidJavaRunnable RunThis = new AndroidJavaRunnable(NavigationControl.HideNav);
		MainThreadRunner.Run(delegate {
			NavigationControl.activityInstance.Call("runOnUiThread", new object[1] { RunThis });
		});

	}

	public static void ShowNavigation()
	{
		AndroidJavaRunnable RunThis = new AndroidJavaRunnable(NavigationControl.ShowNav);
		MainThreadRunner.Run(delegate {
			NavigationControl.activityInstance.Call("runOnUiThread", new object[1] { RunThis });
		});
	}

    void Awake()
	{
		NavigationControl.Initial();
		if (NavigationControl.viewInstance != null)
		{
			NavigationControl.HideNavigation();
		}
    }
	
#endregion
}
