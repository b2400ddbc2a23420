using UnityEngine;

/// <summary>
/// The card set of one device: a DeviceItem per research tier (index 1 to 3), slid in by
/// DeviceResearchManager and slid out by Hide, which brings the device strip back.
/// </summary>
public class DeviceCardsView : MonoBehaviour
{
	public DeviceItem[] items = new DeviceItem[3];
	public TouchableObject closeButton;
	public GameObject devicesListWrapper;

	void Awake()
	{
		closeButton.SetClickEvent(() => Hide());
	}

	public void InitialCards(ScriptableObstacle device)
	{
		for (int i = 0; i < items.Length; i++)
		{
			items[i].InitialData(StaticData.GetDeviceData(device.id, i + 1), i + 1);
		}
	}

	public void Hide()
	{
		iTween.MoveTo(gameObject, iTween.Hash(
									"y", 500,
									"easetype", iTween.EaseType.easeInBack,
									"time", 0.4f,
									"oncomplete", "EndOfHide",
									"ignoretimescale", true
								));
	}

	void EndOfHide()
	{
		gameObject.SetActive(false);
		devicesListWrapper.SetActive(true);
		BackController.hasWindowOpen = false;
		DeviceCenterUIControler.RotateCards();
	}
}
