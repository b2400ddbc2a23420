// Stand-in for the AppLovin Unity SDK: no ads are ever loaded.
public class AppLovin
{
	public static void InitializeSdk()
	{
	}

	public static bool HasPreloadedInterstitial()
	{
		return false;
	}

	public static void ShowInterstitial()
	{
	}
}
