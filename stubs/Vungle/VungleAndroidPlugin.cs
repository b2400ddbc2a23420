// Stand-in for Vungle's Android plugin: no video is ever available and nothing is shown.
public class VungleAndroidPlugin
{
	public static bool isVideoAvailable
	{
		get { return false; }
	}

	public static void Setup(string appId, string gameObjectName)
	{
	}

	public static void DisplayAdvert()
	{
	}

	public static void Pause()
	{
	}

	public static void Resume()
	{
	}
}
