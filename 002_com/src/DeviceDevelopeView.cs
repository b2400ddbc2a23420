using System.Collections;
using UnityEngine;

/// <summary>
/// Research dialog of a device's first tier: the four materials and the coins it needs. The
/// develop button asks DeviceCenterUIControler for the research, after covering any shortfall
/// with gems; DevelopAnimation plays when the server has done it.
/// </summary>
public class DeviceDevelopeView : MonoBehaviour
{
	public MaterialBox[] materialBoxs = new MaterialBox[4];
	public MaterialManager materialsTextures;
	public Sprite image;
	public NativeTextSprite deviceName;
	public NativeTextSprite needCoins;
	public TouchableObject developeButton;
	public TouchableObject backButton;

	private ScriptableObstacle _deviceData;

	void Awake()
	{
		backButton.SetClickEvent(() => Hide());
		developeButton.SetClickEvent(() =>
			{
				if (CommonUIControler.CheckCoins(_deviceData.researchPrice) && _deviceData.CheckMeterialaAfford())
				{
					DeviceCenterUIControler.ResearchDevice(_deviceData);
				}
				else
				{
					GemsExchangeWindow.GetInstance().InitialResource(_deviceData.researchPrice - UserInformation.coins, 0, _deviceData.needMaterialID, _deviceData.GetMaterialsLack());
					GemsExchangeWindow.GetInstance().Show(string.Empty, () => DeviceCenterUIControler.ResearchDevice(_deviceData), null);
				}
			}
		);
	}

	public void Initial(ScriptableObstacle data)
	{
		_deviceData = data;
		deviceName.text = data.deviceName;
		image.SetImageRegion(data.image);
		ShaderAssetManager.ChangeSpriteShader(image, "GreyScale");
		needCoins.text = data.researchPrice.ToString();
		developeButton.gameObject.SetActive(true);
		for (int i = 0; i < materialBoxs.Length; i++)
		{
			MaterialNormal material = materialsTextures.GetNormalMaterialById(data.needMaterialID[i]);
			materialBoxs[i].InitialStone(material.image, data.needMaterialAmount[i], data.needMaterialID[i], material.materialName);
		}
	}

	/// <summary>
	/// Colours the device in, shows the materials left after research, then closes the dialog.
	/// </summary>
	public IEnumerator DevelopAnimation()
	{
		GameGlobal.isAnimationPlay = true;
		backButton.isTouchAble = false;
		developeButton.gameObject.SetActive(false);
		ShaderAssetManager.ChangeSpriteShader(image, "UnlitTransparentVertexColor");
		for (int i = 0; i < materialBoxs.Length; i++)
		{
			materialBoxs[i].RefreshMaterialsAmount();
		}
		yield return new WaitForSeconds(1.0f);
		backButton.isTouchAble = true;
		GameGlobal.isAnimationPlay = false;
		Hide();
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
	}
}
