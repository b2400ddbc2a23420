/*
 * Runs a popup with shop, world and close buttons and two animated bats. Awake greys the shop
 * button's sprite when the shop is locked, sets both button labels, narrows them by text length
 * and wires the three click handlers. Show activates the window, fades in the mask, scales the
 * window in and routes the back key to Hide. Hide scales the window down, and iTween then calls
 * OnHideEnd to clear the open-window flag and deactivate the window and mask. Update spins the
 * bats in opposite directions around batCenterPos.
 */
using com.lantevan.battle;
using UnityEngine;

public class HalloweenWindow : MonoBehaviour
{
    public TouchableObject shopButton;
    public TouchableObject worldButton;
    public TouchableObject closeBt;
    public GameObject _halloweenFactory;
    public GameObject bat1;
    public GameObject bat2;
    public Vector3 batCenterPos;
    public Mask mask;

    /// <summary>
    /// Instantiates the shop prefab only when the field is unassigned, so later calls reuse the
    /// same instance; the component lookup still runs on every access.
    /// </summary>
    private HalloweenShop halloweenFactory
    {
        get
        {
            if (_halloweenFactory == null)
            {
                _halloweenFactory
                    = Instantiate(PrefabAssetManager.Load("Local/Prefabs/UIPrefab/HalloweenFactory", typeof(GameObject), false)) as GameObject;
            }
            return _halloweenFactory.GetComponent<HalloweenShop>();
        }
    }

    void Awake()
    {
        // Reads the unlock flag only once, in Awake, so the grey or normal shader stays as it is
        // until the object is woken again.
        ShowShopTutorial();

        // init
        shopButton.transform.Find("Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.HALLOWEEN_SHOP_BT;
        // Labels of five characters or fewer are drawn at 0.8 horizontal scale and longer ones at
        // 0.6, so a seven-character label is squeezed to 60% width.
        if (StaticData.textSettings.HALLOWEEN_SHOP_BT.Length <= 5)
        {
            shopButton.transform.Find("Text").GetComponent<NativeTextSprite>().transform.localScale = new Vector3(0.8f, 1f, 1f);
        }
        else
        {
            shopButton.transform.Find("Text").GetComponent<NativeTextSprite>().transform.localScale = new Vector3(0.6f, 1f, 1f);
        }

        worldButton.transform.Find("Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.HALLOWEEN_GO_BT;
        if (StaticData.textSettings.HALLOWEEN_GO_BT.Length <= 5)
        {
            worldButton.transform.Find("Text").GetComponent<NativeTextSprite>().transform.localScale = new Vector3(0.8f, 1f, 1f);
        }
        else
        {
            worldButton.transform.Find("Text").GetComponent<NativeTextSprite>().transform.localScale = new Vector3(0.6f, 1f, 1f);
        }

        // set event
        shopButton.SetClickEvent(() => { ToShop(); });
        worldButton.SetClickEvent(() => { ToWorld(); });
        closeBt.SetClickEvent(() => { Hide(); });
    }

    void ToShop()
    {
        SoundManager.GetInstance().Play("button", 1f);
        // When the shop is locked, a red tip is shown and the shop is not created or opened.
        if (GameGlobal.canEnterHalloweenShop)
        {
            halloweenFactory.Show();
        }
        else
        {
            TipsWordsView.GetInstance().Show(StaticData.textSettings.HALLOWEEN_TIPS_LOCK, TipsColor.Red);
        }
    }

    void ToWorld()
    {
        SoundManager.GetInstance().Play("button", 1f);
        // Mission type and target map are set before the async load starts, so they are already in
        // place when the world scene loads.
        GameGlobal.missionType = MissionType.ActivityMission;
        MissionUIControler.toMissionType = MissionUIType.KeyTasksMap;
        LoadingView.LoadLevelAsync(SceneType.WorldScene, null);
    }

    public void Show()
    {
        gameObject.SetActive(true);
        // Each Show puts the window back at the origin with z at -200.
        gameObject.transform.position = new Vector3(0f, 0f, -200f);
        mask.FadeInAnimation(0.5f, 0f, 0.7f);
        StartCoroutine(AnimationForCoroutine.AnimationOnItweenScale(gameObject, 0.5f, 1f, 0.5f, null));
        BackController.hasWindowOpen = true;
        // While the window is open, the back key closes it through the same scale-out path as the
        // close button.
        BackController.SetBackEvent(() => { Hide(); });
    }

    public void Hide()
    {
        // iTween finds OnHideEnd by its name string, so renaming that method stops the cleanup.
        // ignoretimescale lets the scale-out finish even when the time scale is zero.
        iTween.ScaleTo(gameObject,
            iTween.Hash("scale", new Vector3(0.5f, 0.5f, 1f),
            "time", 0.3f,
            "oncomplete", "OnHideEnd",
            "easetype", iTween.EaseType.easeInBack,
            "ignoretimescale", true));
    }

    void OnHideEnd()
    {
        // Runs only after the scale-out ends, so the flag stays set and the window stays active
        // during the 0.3-second animation.
        BackController.hasWindowOpen = false;
        gameObject.SetActive(false);
        mask.gameObject.SetActive(false);
    }

    void ShowShopTutorial()
    {
        if (GameGlobal.canEnterHalloweenShop)
        {
            ShaderAssetManager.ChangeSpriteShader(shopButton.sprite, ShaderName.UnlitTransparentVertexColor);
        }
        else
        {
            ShaderAssetManager.ChangeSpriteShader(shopButton.sprite, ShaderName.GreyScale);
        }
    }

    void Update()
    {
        // The rotation is 90 degrees per second about the z axis and is scaled by deltaTime, so it
        // does not depend on frame rate. The opposite signs make the bats orbit in opposite
        // directions.
        bat1.transform.RotateAround(batCenterPos, new Vector3(0f, 0f, 1f), 90f * Time.deltaTime);
        bat2.transform.RotateAround(batCenterPos, new Vector3(0f, 0f, 1f), -90f * Time.deltaTime);
    }
}
