using System;

/// <summary>
/// Events for the account state shown in the profile and settings windows.
/// </summary>
public static class UserInfoListeners
{
	public static event Action delegateUserinfoChange;
	public static event Action delegateUserLogoutFB;
	public static event Action delegateGooglePlusLogon;
	public static event Action delegateGooglePlusLogout;

	/// <summary>
	/// Called once the Facebook account is linked and its picture is ready.
	/// </summary>
	public static void ChangeUserinfo()
	{
		if (delegateUserinfoChange != null)
			delegateUserinfoChange();
	}

	public static void LogouFB()
	{
		if (delegateUserLogoutFB != null)
			delegateUserLogoutFB();
	}

	public static void LogonGooglePlus()
	{
		if (delegateGooglePlusLogon != null)
			delegateGooglePlusLogon();
	}

	public static void LogoutGooglePlus()
	{
		if (delegateGooglePlusLogout != null)
			delegateGooglePlusLogout();
	}
}
