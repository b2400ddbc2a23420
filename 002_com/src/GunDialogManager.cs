using UnityEngine;

/// <summary>
/// The gun dialog: the player's guns of one category, a GunItem each, and a gun's upgrade screen
/// from its item. Its flags: the category it opens on and the tutorial it is in.
/// </summary>
public class GunDialogManager : MonoBehaviour
{
	public static GunCategory defaultCategory;

	public static bool inTutorial = false;

	public static bool inSaleTutorial = false;

	/// <summary>
	/// Set when a reward added a gun, so the dialog reloads its list.
	/// </summary>
	public static bool needRefresh = false;

	public GameObject prefabGun;

	public UIContainer gunList;

	public GunUpgradeControl gunUpgrade;

	public TouchableObject closeButton;

	public Mask mask;

	private void Awake()
	{
		closeButton.SetClickEvent(() => Hide());
	}

	/// <summary>
	/// Lists the guns of defaultCategory afresh, 150 apart. The back key closes the upgrade screen
	/// first, then the dialog.
	/// </summary>
	public void Show()
	{
		BackController.hasWindowOpen = true;
		BackController.SetBackEvent(() =>
		{
			if (gunUpgrade.gameObject.activeSelf)
				gunUpgrade.Hide();
			else
				Hide();
		});
		gameObject.SetActive(true);
		mask.FadeInAnimation(0.5f, 0, 0.7f);

		for (int i = gunList.Count - 1; i >= 0; i--)
		{
			GameObject old = gunList[i];
			gunList.RemoveItem(old);
			Destroy(old);
		}
		for (int i = 0; i < UserInformation.gunsUID.Count; i++)
		{
			if (StaticData.GetGunData(UserInformation.gunList[i]).data.category != defaultCategory)
				continue;
			GameObject gunObject = Instantiate(prefabGun) as GameObject;
			gunObject.transform.parent = gunList.transform;
			gunObject.transform.localPosition = new Vector3(-225 + 150 * gunList.Count, 0, -1);
			gunList.AddItem(gunObject);
			GunItem item = gunObject.GetComponent<GunItem>();
			item.InitialData(UserInformation.gunsUID[i]);
			gunObject.GetComponent<TouchableObject>().SetClickEvent(() => gunUpgrade.Show(item));
		}
		needRefresh = false;
	}

	/// <summary>
	/// Opened from the mission map, the dialog goes back there, as the upgrade screen does.
	/// </summary>
	public void Hide()
	{
		mask.gameObject.SetActive(false);
		gameObject.SetActive(false);
		BackController.hasWindowOpen = false;
		if (GameGlobal.toGunDialogFromMissionMap)
		{
			LoadingView.LoadLevelBack();
		}
	}
}
