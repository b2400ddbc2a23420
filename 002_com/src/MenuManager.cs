/// <summary>
/// What the lobby opens with on its next load, and the lobby's notice page.
/// </summary>
public class MenuManager
{
	public static MenuSceneState menuState = MenuSceneState.Normal;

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
