// Stand-in for the AdColony ad manager: no video is ever available and nothing is shown.
public class ADCAdManager
{
	public static bool VedioIsAvailable()
	{
		return false;
	}

	public static void ShowVedio()
	{
	}

	public static void RemoveOnVideoFinishedMethod(AdColony.VideoFinishedDelegate onVideoFinished)
	{
		AdColony.OnVideoFinished -= onVideoFinished;
	}
}
