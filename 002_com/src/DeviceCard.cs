using UnityEngine;

/// <summary>
/// One device on the laboratory strip: its picture and name, coloured once researched, grey with a
/// lock until its key material is owned. The research button opens the device's card set.
/// </summary>
public class DeviceCard : MonoBehaviour
{
	public Sprite image;
	public NativeTextSprite deviceName;
	public TouchableObject researchButton;
	public GameObject lockTag;
	public GameObject mainUI;
	public GameObject detailInformation;

	private ScriptableObstacle _deviceData;
	private CardState _state = CardState.Positive;

	void Awake()
	{
		researchButton.SetClickEvent(() => DeviceCenterUIControler.ShowDeviceCards(_deviceData));
	}

	public void InitialData(ScriptableObstacle data)
	{
		_deviceData = data;
		deviceName.text = data.deviceName;
		image.SetImageRegion(data.image);
		ShowCardState();
	}

	/// <summary>
	/// Redraws the research state after the player's devices or key materials change.
	/// </summary>
	public void ShowCardState()
	{
		bool researched = UserInformation.GetDeviceResearchLevel(_deviceData.id) > 0;
		bool unlocked = researched || UserInformation.CheckKeymaterial(_deviceData.keyMaterialID);
		lockTag.SetActive(!unlocked);
		researchButton.gameObject.SetActive(unlocked);
		if (researched)
		{
			image.ChangeShaderTo(0);
		}
		else
		{
			ShaderAssetManager.ChangeSpriteShader(image, "GreyScale");
		}
	}

	/// <summary>
	/// Turns the card to the given side.
	/// </summary>
	public void ShowCardState(CardState state)
	{
		_state = state;
		mainUI.SetActive(state == CardState.Positive);
		detailInformation.SetActive(state == CardState.Negative);
	}
}
