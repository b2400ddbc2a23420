using UnityEngine;

/// <summary>
/// The lobby: what it opens with on entering (the gun dialog when another screen asked for it,
/// else the login calendar while the day's bonus is not yet taken), and its notice page.
/// </summary>
public class MenuManager : MonoBehaviour
{
	public static MenuSceneState menuState = MenuSceneState.Normal;

	public GunDialogManager gunDialog;

	public LogonRewardView logonReward;

	private void Start()
	{
		if (menuState == MenuSceneState.GunDialogShow)
		{
			menuState = MenuSceneState.Normal;
			gunDialog.Show();
		}
		else if (!UserInformation.hasGetBonus)
		{
			logonReward.Show();
		}
	}

	/// <summary>
	/// Opens the notice page under the address the server sent at log-in.
	/// </summary>
	public static void ShowNotice()
	{
		NoticesWindow.GetInstance().ShowWebView(NoticeAndActivityData.baseUrl + NoticeAndActivityData.noticesUrl, StaticData.textSettings.TITLE_NOTICE);
	}
}

public enum MenuSceneState
{
	Normal,
	GunDialogShow
}
