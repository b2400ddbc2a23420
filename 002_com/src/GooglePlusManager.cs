using System;

/// <summary>
/// The game's Google+ sign-in over the plugin (PlusPlugin), as FacebookManager is over the Facebook
/// SDK. Logon signs the player in, then binds the Google+ account to the game's (BindAccount, which
/// offers to switch to an account already bound to it) before its callback. A sign-in that is
/// cancelled or fails ends there, and the choice that started it is offered again.
/// </summary>
public class GooglePlusManager
{
	public static void Init()
	{
		PlusPlugin.Init();
	}

	public static void Logon(Action onSuccess)
	{
		PlusPlugin.Login(delegate(bool signedIn)
		{
			if (!signedIn)
			{
				NetWorkData.googleLogin = 0;
				return;
			}
			NetworkCenter.BindAccount(PlusPlugin.playerID, false, delegate
			{
				UserInfoListeners.LogonGooglePlus();
				onSuccess();
			});
		});
	}

	public static void Logout()
	{
		PlusPlugin.Logout();
		UserInfoListeners.LogoutGooglePlus();
	}
}
