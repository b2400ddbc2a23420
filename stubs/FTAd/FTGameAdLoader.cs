// Stand-in for the in-house cross-promotion ad loader: loading ends at once with no ads.
public class FTGameAdLoader
{
	public static bool isDone;

	public static void StartLoad(int count)
	{
		isDone = true;
	}
}
