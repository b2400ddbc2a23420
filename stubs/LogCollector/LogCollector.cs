// Stand-in for the native logcat collector plugin: does nothing.
namespace com.google.play.logcat
{
	public class LogCollector
	{
		public static void init()
		{
		}
	}
}
