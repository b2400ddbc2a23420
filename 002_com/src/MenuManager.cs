using UnityEngine;

/// <summary>
/// The lobby: what it opens with on entering (the gun dialog when another screen asked for it,
/// else the login calendar while the day's bonus is not yet taken; the tutorial's step 2), and its
/// notice page.
/// </summary>
public class MenuManager : MonoBehaviour
{
	public static MenuSceneState menuState = MenuSceneState.Normal;

	public GunDialogManager gunDialog;

	public LogonRewardView logonReward;

	public MenuBuilding airfield;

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
		ShowTutorial();
	}

	/// <summary>
	/// Step 2 of the tutorial: its tips one after another, then the pointer at the Airfield, whose
	/// tap moves the step on (the world map goes on with step 3).
	/// </summary>
	private void ShowTutorial()
	{
		if (TutorialsControler.GetSmallStep() < 4)
		{
			TutorialsControler.ShowBigTutorial(2, PersonType.COMMANDER, ShowTutorial);
		}
		else
		{
			Rectangle heliport = airfield.GetComponentInChildren<ButtonToScene>().GetComponent<Rectangle>();
			TutorialsControler.ShowSmallTutorial(2, PersonType.COMMANDER, heliport, TutorialsControler.NextStep);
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
