/*
 * Dialog for one device that either researches it, spending coins and four materials, or upgrades
 * it with coins and stones up to five stars. Initial stores the device data, switches the layout
 * with SetDialogMode and fills the texts with RefreshDeviceData. Each button sends a network
 * request if the player can pay; otherwise it opens the gem exchange window with the same action
 * as its callback. Each reply updates UserInformation and starts an animation coroutine that locks
 * the back button, plays effects, calls delegateOnResearch and refreshes the shown amounts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.lantevan.device;
using UnityEngine;

public class DeviceResearchView : MonoBehaviour
{

    /// <summary>
    /// One star per upgrade level; ShowDeviceStar turns on as many as the current level.
    /// </summary>
    public GameObject[]				 stars = new GameObject[5];
    public MaterialManager			 materialsTextures;
    public GameObject				 fullStar;
    public GameObject				 upgradeAnimation;
    public NativeTextSprite			 description;
    public DeviceProperty			 propertyView;
    
    public NativeTextSprite			 titleText;
    public NativeTextSprite			 coolingTimeAdd;
    public NativeTextSprite			 costAdd;
    public NativeTextSprite			 lifeAdd;
    /// <summary>
    /// The code indexes these boxes 0 to 3 directly, so four must be assigned.
    /// </summary>
    public MaterialBox[]			 materialBoxs = new MaterialBox[4];
    public Sprite					 image;
    public NativeTextSprite			 deviceName;
    public TouchableObject			 backButton;
    public NativeTextSprite			 needCoins;
    public GameObject				 needStoneWrapper;
    public GameObject				 needCoinsWrapper;
    public NativeTextSprite			 needStones;
    public TouchableObject			 upgradeButton;
    public TouchableObject			 researchButton;
	
    public GameObject				 researchUI;
    public GameObject				 upgradeUI;

    public GameObject			prefabOfAnimationParticle;
    public SpriteAnimation		explosionAnimation;
    public GameObject			explosionPaticle;
    private ScriptableObstacle	_deviceData;
    /// <summary>
    /// Invoked after both the research and the upgrade animations, so it must be set before either
    /// runs. DeviceResearchManager points it at a refresh of its card set.
    /// </summary>
    public Action				delegateOnResearch;
	
    void EndOfHide()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Slides up to y 490 over 0.4 s, then iTween calls EndOfHide by name, which deactivates the
    /// dialog.
    /// </summary>
    public void Hide()
    {
        iTween.MoveTo(gameObject, iTween.Hash(
                                    "y", 490,
                                    "easetype", iTween.EaseType.easeInBack,
                                    "time", 0.4f,
                                    "oncomplete", "EndOfHide",
                                    "ignoretimescale", true
                                ));
    }

    void Awake()
    {        
        upgradeButton.transform.Find("Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.UPGRADE;
        researchButton.transform.Find("Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.RESEARCH;
        // Russian names are narrowed to 0.8 width; RefreshDeviceData narrows long names further.
        if (StaticData.language == SystemLanguage.Russian.ToString())
        {
            deviceName.transform.SetLocalScaleX(0.8f);
        }
        backButton.SetClickEvent(() =>
            {
                Hide();
                // When the scene was entered from the mission map, closing the dialog also returns
                // to the previous scene.
                if (GameGlobal.toDeviceCenterFromMissionMap)
                {
                    LoadingView.LoadLevelBack();
                }
            }
        );      
        researchButton.SetClickEvent(() =>
            {               
                // Coins and every material must both suffice. Otherwise the exchange window gets
                // the coin difference (price 500 with 300 coins gives 200) plus the lacking
                // materials, and runs Research if the player pays.
                if (CommonUIControler.CheckCoins(_deviceData.researchPrice) && _deviceData.CheckMeterialaAfford())
                {
                    Research();
                }
                else
                {                  
                    GemsExchangeWindow.GetInstance().InitialResource(_deviceData.researchPrice - UserInformation.coins, 0, _deviceData.needMaterialID, _deviceData.GetMaterialsLack());
                    GemsExchangeWindow.GetInstance().Show(string.Empty, Research, null);
                }
            }
        );

        upgradeButton.SetClickEvent(() =>
            {
                int cost = _deviceData.upgradePrice;
                int stone = _deviceData.upgradeStone;
                // The same pattern for upgrades, with coins and upgrade stones: 3 stones needed
                // with 1 held passes 2. No material lists are passed.
                if (CommonUIControler.CheckCoins(cost) && CommonUIControler.CheckStones(stone))
                {
                    Upgrade();
                }
                else
                {
                    GemsExchangeWindow.GetInstance().InitialResource(cost - UserInformation.coins,
                                                                     stone - UserInformation.upgradeStones, null, null);
                    GemsExchangeWindow.GetInstance().Show(string.Empty, Upgrade, null);
                }
            }
        );
    }

    private void Upgrade()
    {
        // The device list is replaced from the reply before the coroutine starts, because
        // UpgradeCoroutine reads the new level from UserInformation.
        NetworkCenter.UpgradeDevice(_deviceData.id, _deviceData.deviceLevel, rsp =>
            {
                UserInformation.deviceList = rsp.Devices;
                StartCoroutine(UpgradeCoroutine());
                TipsWordsView.GetInstance().Show(StaticData.textSettings.UPGRADE_OK, TipsColor.Golden);
            });
    }

    void Research()
    {
        NetworkCenter.ResearchDevice(_deviceData.id, rsp =>
            {
                // After a research the price row is hidden, and the device list and normal
                // materials are replaced from the reply.
                needCoinsWrapper.SetActive(false);
                UserInformation.deviceList = rsp.Devices;
                UserInformation.materialNormal = rsp.NormalMaterial;
                StartCoroutine(ResearchAnimation());
                SoundManager.GetInstance().Play("research", 1f);
                TipsWordsView.GetInstance().Show(StaticData.textSettings.RESEARCH_OK, TipsColor.Golden);
            }
        );
    }

    /// <summary>
    /// Locks the back button and sets the global animation flag for the whole run. The research
    /// button stays hidden until RefreshDeviceData shows it again.
    /// </summary>
    public IEnumerator ResearchAnimation()
    {
        backButton.isTouchAble = false;
        GameGlobal.isAnimationPlay = true;
        researchButton.gameObject.SetActive(false);
        explosionAnimation.gameObject.SetActive(true);
        explosionAnimation.Play("light", SpriteAnimation.PlayMode.PlayOnce);
        // Waits for the particle bursts before the flash and explosion play.
        yield return StartCoroutine(PlayAnimation());
        SoundManager.GetInstance().Play("upgrade", 1f);
        explosionAnimation.gameObject.SetActive(false);
        explosionPaticle.SetActive(true);
        explosionPaticle.particleSystem.Play();  
        yield return new WaitForSeconds(0.7f);
        explosionPaticle.SetActive(false);
        // Replaces the greyscale shader set in research mode, so the image shows the device as
        // researched.
        ShaderAssetManager.ChangeSpriteShader(image, "UnlitTransparentVertexColor"); 
        delegateOnResearch(); 
        backButton.isTouchAble = true;
        // Each box shows its cached held total minus the needed amount; UserInformation is not
        // read again here.
        for (int i = 0; i < 4; i++)
        {
            materialBoxs[i].RefreshMaterialsAmount();
        }
        GameGlobal.isAnimationPlay = false;
    }

    /// <summary>
    /// Six bursts run 0.2 s apart, each from two opposite boxes: i 0 uses boxes 0 and 2, i 1 uses 1
    /// and 3, and so on. A final pair from boxes 3 and 0 follows, and only the box 0 particle is
    /// awaited.
    /// </summary>
    private IEnumerator PlayAnimation()
    {

        for (int i = 0; i < 6; i++)
        {
            StartCoroutine(CreateParticle(materialBoxs[i % 4].transform.position + 10f * Vector3.back));
            StartCoroutine(CreateParticle(materialBoxs[(i + 2) % 4].transform.position + 10f * Vector3.back));
            yield return new WaitForSeconds(0.2f);
        }
        StartCoroutine(CreateParticle(materialBoxs[3].transform.position + 10f * Vector3.back));
        yield return StartCoroutine(CreateParticle(materialBoxs[0].transform.position + 10f * Vector3.back));
    }

    /// <summary>
    /// Fades a clone in by 0.1 alpha every 0.02 s, about ten steps, and sends it to the device
    /// image over 0.4 s. It then fades it by 0.1 alpha and shrinks it by 0.12 scale every 0.06 s
    /// until alpha is 0.3 or less, roughly seven steps, and destroys it.
    /// </summary>
    private IEnumerator CreateParticle(Vector3 p)
    {
        var clone = (GameObject)Instantiate(prefabOfAnimationParticle);
        clone.SetActive(true);
        clone.transform.position = p;
        var mesh = clone.GetComponent<RectMesh>();
        mesh.Color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
        while (mesh.Color.a < 1.0f)
        {
            mesh.Color += new Color(0, 0, 0, 0.1f);
            yield return new WaitForSeconds(0.02f);
        }
        iTween.MoveTo(clone, image.transform.position, 0.4f);
        while (mesh.Color.a > 0.3f)
        {
            mesh.Color -= new Color(0, 0, 0, 0.1f);
            clone.transform.localScale -= new Vector3(0.12f, 0.12f, 0);
            yield return new WaitForSeconds(0.06f);
        }
        Destroy(clone, 0.1f);
    }

    IEnumerator UpgradeCoroutine()
    {		
        backButton.isTouchAble = false;
        upgradeButton.isTouchAble = false;
        // Reads the level after the upgrade, which must be at least 1, and flashes that star:
        // level 3 flashes stars[2].
        int level = UserInformation.GetDeviceUpgradeLevel(_deviceData.id, (int)_deviceData.deviceLevel);
        GameObject current = stars[level - 1];
        yield return StartCoroutine(AnimationForCoroutine.StarFlashIn(current, 6, 0.3f));
        SoundManager.GetInstance().Play("upgrade", 1f);
        upgradeAnimation.transform.position = current.transform.position + new Vector3(0, 0, 1.0f);
        // The shake displaces the dialog, so OnShakeComplete puts it back at x 0, y 0 with its own
        // z.
        iTween.ShakePosition(gameObject, iTween.Hash(
                                    "amount", new Vector3(0, -10, 0),
                                    "time", 0.5f,
                                    "oncomplete", "OnShakeComplete"
                                ));
        upgradeAnimation.SetActive(true);
        upgradeAnimation.particleSystem.Play();
        explosionPaticle.SetActive(true);
        explosionPaticle.particleSystem.Play();
        RefreshDeviceData(true);
        delegateOnResearch();
        yield return new WaitForSeconds(1.0f);
        upgradeAnimation.SetActive(false);
        upgradeButton.isTouchAble = true;
        explosionPaticle.SetActive(false);
        backButton.isTouchAble = true;
    }

    void OnShakeComplete()
    {
        gameObject.transform.position = new Vector3(0, 0, transform.position.z);
    }

    /// <summary>
    /// Must run before any button is used, since every handler reads _deviceData.
    /// </summary>
    public void Initial(ScriptableObstacle data, DeviceDialogMode mode)
    {
        _deviceData = data;
        SetDialogMode(mode);
        RefreshDeviceData();
    }

    void SetDialogMode(DeviceDialogMode mode)
    {
        // Research mode greys the image, squashes it to 0.8 height and fills the material boxes
        // and research price. Upgrade mode restores shader 0, full scale and the upgrade price.
        if (mode == DeviceDialogMode.ResearchMode)
        {
            ShaderAssetManager.ChangeSpriteShader(image, "GreyScale");
            image.transform.localScale = new Vector3(1.0f, 0.8f, 1.0f);
            researchUI.SetActive(true);
            upgradeUI.SetActive(false);
            SetMaterialsData();
            needCoins.text = _deviceData.researchPrice.ToString();
            needCoinsWrapper.SetActive(true);
            titleText.text = StaticData.textSettings.RESEARCH;
        }
        else
        {
            image.ChangeShaderTo(0);
            image.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            researchUI.SetActive(false);
            upgradeUI.SetActive(true);
            needCoins.text = _deviceData.upgradePrice.ToString();
            needCoinsWrapper.SetActive(true);
            titleText.text = StaticData.textSettings.UPGRADE;
        }
    }

    void SetMaterialsData()
    {
        for (int i = 0; i < 4; i++)
        {	//设置需要的材料数量
            MaterialNormal normalMaterial = materialsTextures.GetNormalMaterialById(_deviceData.needMaterialID[i]);
            materialBoxs[i].InitialStone(normalMaterial.image, _deviceData.needMaterialAmount[i],
                                         _deviceData.needMaterialID[i], normalMaterial.materialName);
        }
    }

    void RefreshDeviceData(bool isUpgrade = false)
    {
        // The particle source stays inactive, and CreateParticle activates each clone itself.
        prefabOfAnimationParticle.SetActive(false);
        researchButton.gameObject.SetActive(true);
        StartCoroutine(propertyView.ShowProperty(_deviceData, UserInformation.GetDeviceUpgradeLevel(_deviceData.id, (int)_deviceData.deviceLevel), isUpgrade));
        deviceName.text = _deviceData.deviceName;
        // Names over 13 characters are squeezed to 0.65 width; shorter names keep the earlier
        // scale.
        if (deviceName.text.Length > 13)
        {
            deviceName.transform.SetLocalScaleX(0.65f);
        }
        image.SetImageRegion(_deviceData.image);
        // Each bonus is the base value times its growth rate, truncated to int: cooling time 20
        // with growth 0.15 shows "+ 3".
        coolingTimeAdd.text = "+ " + ((int)(_deviceData.coolingTime * _deviceData.cdGrowth)).ToString();
        costAdd.text = "+ " + ((int)(_deviceData.cost * _deviceData.costGrowth)).ToString();
        lifeAdd.text = "+ " + ((int)(_deviceData.fullLife * _deviceData.hpGrowth)).ToString();
        ShowDeviceStar();

        description.text = NameSettingData.GetDeviceData(_deviceData.id).deviceDes;
        AnimationForCoroutine.GetPlusStringByTotal(description, 400);
    }

    /// <summary>
    /// Shows as many stars as the upgrade level. At level 5 the upgrade button and both price rows
    /// are hidden. Below level 5 they are shown and the stone price is refreshed.
    /// </summary>
    void ShowDeviceStar()
    {
        int level = UserInformation.GetDeviceUpgradeLevel(_deviceData.id, (int)_deviceData.deviceLevel);
        if (level < 5)
        {
            needStones.text = _deviceData.upgradeStone.ToString();
        }
        for (int i = 0; i < 5; i++)
        {
            stars[i].SetActive(false);
        }
        for (int i = 0; i < level; i++)
        {
            stars[i].SetActive(true);
        }
        if (level == 5)
        {
            upgradeButton.gameObject.SetActive(false);
            needStoneWrapper.SetActive(false);
            needCoinsWrapper.SetActive(false);
        }
        else
        {
            upgradeButton.gameObject.SetActive(true);
            needStoneWrapper.SetActive(true);
            needCoinsWrapper.SetActive(true);
        }
    }
}
