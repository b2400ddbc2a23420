// Stand-in for the Google+ sign-in manager: the user is not signed in and cancels every sign-in.
using System;

public class GooglePlusManager
{
	public static void Init()
	{
	}

	public static void Logon(Action onSuccess)
	{
	}

	public static void Logout()
	{
	}
}
