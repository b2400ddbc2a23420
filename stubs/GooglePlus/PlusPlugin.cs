// Stand-in for the Google+ native plugin: never set up, no player signed in.
public class PlusPlugin
{
	public static string playerID
	{
		get { return string.Empty; }
	}

	public static bool CheckIfSetup()
	{
		return false;
	}

	public static void Logout()
	{
	}
}
