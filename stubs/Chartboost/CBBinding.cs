// Stand-in for the Chartboost Unity SDK's native binding: no ads are ever loaded.
namespace Chartboost
{
	public class CBBinding
	{
		public static void init(string appId, string appSignature)
		{
		}

		public static void pause(bool paused)
		{
		}

		public static void destroy()
		{
		}

		public static bool hasCachedInterstitial(string location)
		{
			return false;
		}

		public static void showInterstitial(string location)
		{
		}
	}
}
