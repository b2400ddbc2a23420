using UnityEngine;
using LitJson;

public class VunglePlugin : MonoBehaviour
{
	/// <summary>
	/// Setup and Awake must share this value.
	/// </summary>
	private const string VungleObjectName = "Vungle";


	// Callback structure
	// ad view event = adViewBoolean, timeRemainingInt, totalTimeWatchedInt
	public static event System.Action<bool, int, int> onAndroidVungleView;
	public static event System.Action onAndroidVungleAdStart;
	public static event System.Action onAndroidVungleAdEnd;


	public static void Setup( string appID )
	{
		VungleAndroidPlugin.Setup( appID, VungleObjectName );
	}


	public static void DisplayAdvert()
	{
		VungleAndroidPlugin.DisplayAdvert();
	}

	public static void Pause()
	{
		VungleAndroidPlugin.Pause();
	}

	public static void Resume()
	{
		VungleAndroidPlugin.Resume();
	}


	public static bool isVideoAvailable()
	{
		return VungleAndroidPlugin.isVideoAvailable;
	}


	private static VunglePlugin _instance;

	void Awake()
	{
		// One object takes the messages: a copy made when the first scene loads again goes at once.
		if( _instance != null )
		{
			Destroy( gameObject );
			return;
		}
		_instance = this;
		// Set the name of the GameObject so we can message it from Android.
		DontDestroyOnLoad( gameObject );
		// Must match the name given to Setup; Android sends callbacks to this object by name, so
		// renaming it drops every event.
		gameObject.name = VungleObjectName;
		
	}


	#region Android Callback Methods

	// Now we have all the delegates/event handlers in our callback script. When the callback fires on Android
	// the event is fired which if no one is listening nothing will happen.

	void OnVungleView( string jsonStr )
	{
		// the data comes back as a JSON string so we need to parse it into the proper types to make
		// consuming the callback easier
		if( onAndroidVungleView != null ){
			// Parsed only when something listens.
			JsonData jd = JsonMapper.ToObject<JsonData>( jsonStr );
			// Expects a JSON array ordered bool, int, int; another shape or type makes the cast
			// throw.
			onAndroidVungleView( (bool)jd[0], (int)jd[1], (int)jd[2] );
		}
	}


	void OnVungleAdStart()
	{
		if( onAndroidVungleAdStart != null )
			onAndroidVungleAdStart();
	}


	void OnVungleAdEnd()
	{
		Debug.Log("on vungle ad end");
		if( onAndroidVungleAdEnd != null )
			onAndroidVungleAdEnd();
	}

	#endregion

}
