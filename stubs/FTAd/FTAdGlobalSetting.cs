// Stand-in for the in-house banner ad settings loader: loading ends at once with no ads.
namespace Lantevan.BannerAd
{
	public class FTAdGlobalSetting
	{
		public static bool isDone;

		public static void LoadSetting()
		{
			isDone = true;
		}
	}
}
