// Stand-in for the AdColony Unity plugin's callback holder: no video ever plays, so it is never called.
public class AdColony
{
	public delegate void VideoFinishedDelegate(bool adWasShown);

	public static VideoFinishedDelegate OnVideoFinished;
}
