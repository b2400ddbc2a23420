// Stand-in for the native immersive-mode (hidden system bars) helper: does nothing.
public class ImmersiveMode
{
	public static void AddCurrentActivity()
	{
	}
}
