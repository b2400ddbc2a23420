/*
 * Drives one device card: InitialData stores the device and its slot index, then RefreshDeviceData
 * fills the card from the player's saved upgrade and research levels; a tap flips the card between
 * its main and detail faces, and the research and upgrade buttons open dialogs through
 * DeviceCenterUIControler. InitialData must run before either button is pressed, since both
 * handlers read the stored device.
 */
using UnityEngine;
using com.lantevan.device;

public class DeviceItem : MonoBehaviour
{
	public TouchableObject touchPlace;

	public GameObject detailInformation;

	public DeviceProperty propertyView;
	public NativeTextSprite description;

	public GameObject mainUI;

	public Sprite image;
	public NativeTextSprite deviceName;

	public GameObject[] stars = new GameObject[5];
	public TouchableObject backButton;
	public TouchableObject researchButton;
	public TouchableObject upgradeButton;
	public GameObject maxTag;

	public NativeTextSprite tipsText;

	/// <summary>
	/// Slot position in the device's line, compared against the player's research level to decide
	/// whether this card is unlocked.
	/// </summary>
	private int _index;
	private int _deviceLevel;
	private CardState _state = CardState.Positive;
	private ScriptableObstacle _deviceData;

	void Awake()
	{
		upgradeButton.transform.Find("Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.UPGRADE;
		researchButton.transform.Find("Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.RESEARCH;

		touchPlace.SetDownEvent((w) => 
		{
		    if(Mathf.Abs(w.position.x - w.downPosition.x) > 5f) return;
		});

		touchPlace.SetUpEvent((w) => {
		});

		touchPlace.SetClickEvent((w) => {
			// A touch that moves more than 5 units horizontally counts as a drag, not a tap, so
			// the card does not flip.
			if(Mathf.Abs(w.position.x - w.downPosition.x) > 5f) return;
			if(_state == CardState.Positive)
			{
				_state = CardState.Negative;
				StartCoroutine(AnimationForCoroutine.CardChangeAnination(gameObject, () => {
					detailInformation.SetActive(true);
					mainUI.SetActive(false);
				}, null));
			}
			else
			{
				_state = CardState.Positive;
				StartCoroutine(AnimationForCoroutine.CardChangeAnination(gameObject, () => {
					detailInformation.SetActive(false);
					mainUI.SetActive(true);
				}, null));
			}
    	});

		upgradeButton.SetClickEvent(() => {
			DeviceCenterUIControler.ShowUpgradeDialog(_deviceData, DeviceDialogMode.UpgradeMode);
		});


		researchButton.SetClickEvent(() => {
			// Low devices open the research dialog directly; Middle needs player level 5 and High
			// needs level 10. At level 7, a High device shows the level 10 tip while a Middle one
			// opens the upgrade dialog in research mode.
			if(_deviceData.deviceLevel == DeviceUpgradeType.Low)
			{
				DeviceCenterUIControler.ShowResearchDialog(_deviceData);
			}
			else if(UserInformation.level < 5 && _deviceData.deviceLevel == DeviceUpgradeType.Middle)
			{
				ConfirmWindow.GetInstance().InitialWindow(StaticData.textSettings.RESEARCH_TIPS + "5.", null, null, null, false);
			}
			else if(UserInformation.level < 10 && _deviceData.deviceLevel == DeviceUpgradeType.High)
			{
				ConfirmWindow.GetInstance().InitialWindow(StaticData.textSettings.RESEARCH_TIPS + "10.", null, null, null, false);
			}
			else
			{
				DeviceCenterUIControler.ShowUpgradeDialog(_deviceData, DeviceDialogMode.ResearchMode);
			}
		});
	}
	
	public void InitialData(ScriptableObstacle data, int index)
	{
		_index = index;
		_deviceData = data;
		RefreshDeviceData();
	}

	private void ShowDeviceStar()
	{
		// A level of 5 counts as maximum; this method runs last in RefreshDeviceData, so hiding
		// the upgrade button here overrides the earlier unlock step.
		if(_deviceLevel == 5)
		{
			upgradeButton.gameObject.SetActive(false);
			maxTag.SetActive(true);
		}
		else
		{
			maxTag.SetActive(false);
		}

		for(int i = 0; i < 5; i++)
		{
			stars[i].SetActive(false);
		}
	
		// Stars light from the first, so level 3 turns on stars 0 to 2 and leaves 3 and 4 off.
		for(int i = 0; i < _deviceLevel; i++)
		{
			stars[i].SetActive(true);
		}
	}

	public void RefreshDeviceData()
	{
		tipsText.gameObject.SetActive(false);
		description.gameObject.SetActive(false);
		if(_deviceData != null)
		{
			_deviceLevel = UserInformation.GetDeviceUpgradeLevel(_deviceData.id, (int)_deviceData.deviceLevel);
			deviceName.text = _deviceData.deviceName;
			if(deviceName.text.Length > 13)
			{
				deviceName.transform.SetLocalScaleX(0.65f);
			}
			StartCoroutine(propertyView.ShowProperty(_deviceData, _deviceLevel));

			image.SetImageRegion(_deviceData.image);

			// Unlocked once the research level reaches this index; otherwise the image is greyed
			// and the research button stays only for the next card in line, e.g. research level 2
			// with index 3.
			if(UserInformation.GetDeviceResearchLevel(_deviceData.id) >= _index)
			{
				upgradeButton.gameObject.SetActive(true);
				researchButton.gameObject.SetActive(false);
				image.ChangeShaderTo(0);
			}
			else
			{
				upgradeButton.gameObject.SetActive(false);
				researchButton.gameObject.SetActive(true);
				//Grey
				ShaderAssetManager.ChangeSpriteShader(image, "GreyScale");
				if(UserInformation.GetDeviceResearchLevel(_deviceData.id) == _index - 1)
				{
					researchButton.gameObject.SetActive(true);
					researchButton.sprite.ChangeShaderTo(0);
				}
				else
				{
					researchButton.gameObject.SetActive(false);
					//Grey
					ShaderAssetManager.ChangeSpriteShader(researchButton.sprite, "GreyScale");
				}
			}
			ShowDeviceStar();
		}
	}
}
