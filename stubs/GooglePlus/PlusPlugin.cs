// Stand-in for the Google+ native plugin: never set up, no player signed in; every sign-in is cancelled.
using System;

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

	public static void Init()
	{
	}

	/// <summary>Calls back whether a player signed in: never, the sign-in is cancelled.</summary>
	public static void Login(Action<bool> onDone)
	{
		onDone(false);
	}

	public static void Logout()
	{
	}
}
