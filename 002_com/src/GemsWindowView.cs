/*
 * Gem shop window kept as a single instance across scenes. GetInstance loads it from a prefab when
 * none exists, and Awake labels it, wires the shop and casino shortcuts, and registers itself.
 * Show first fills all six packs at no bonus, then refreshes them from the server's percentages,
 * slides in and stores an optional callback. Hide slides out, and iTween calls EndOfHide by name
 * to deactivate the window and run that callback once. Update keeps the first-purchase panel and
 * shop shortcut in step with paid status every frame.
 */
using UnityEngine;
using System.Collections.Generic;
using com.lantevan.shop;

/// <summary>
/// 弹出购买宝石界面
/// </summary>
public class GemsWindowView : MonoBehaviour
{
    public GameObject firstReward;
    public GameObject shop;
    public GameObject gacha;
    public TouchableObject colseButton;
    public List<GemsItem> gemsItems;

    /// <summary>
    /// Set by Awake as well as GetInstance, so any instance that wakes becomes the one GetInstance
    /// returns.
    /// </summary>
    private static GemsWindowView _instance = null;
    private Mask _mask;
    private Mask _firstRewardMask;
    private NativeTextSprite _titleText;
    public static bool isActive;
    private System.Action _eventOnHide;

    private List<double> _discountList = new List<double>();

    void Awake()
    {
        _titleText = transform.Find("Title").GetComponent<NativeTextSprite>();
        _titleText.text = StaticData.textSettings.GEMS;
        firstReward.transform.Find("Title").GetComponent<NativeTextSprite>().text = StaticData.textSettings.FIRST_PURCHASE;
        shop.transform.Find("Title").GetComponent<NativeTextSprite>().text = StaticData.textSettings.SHOP;
        gacha.transform.Find("Title").GetComponent<NativeTextSprite>().text = StaticData.textSettings.CASINO;
        firstReward.transform.Find("Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.ADS_REMOVE;
        shop.transform.Find("Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.GEMS_SHOP_TIPS;
        gacha.transform.Find("Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.GEMS_CASINO_TIPS;
        // The shop hint text is shown only in English.
        if (StaticData.language != SystemLanguage.English.ToString())
        {
            shop.transform.Find("Text").gameObject.SetActive(false);
        }
        shop.GetComponent<TouchableObject>().SetClickEvent(delegate()
        {
            if (ConstantData.isShopOpen)
            {
                Hide();
                LoadingView.LoadLevelAsync(SceneType.SundryGoods, null);
            }
            else
            {
                TipsWordsView.GetInstance().Show(ConstantData.GetShopOpenTips(), TipsColor.Red);
            }
        });
        gacha.GetComponent<TouchableObject>().SetClickEvent(delegate()
        {
            // The casino opens only from ConstantData.GachaOpenLevel upward; below it a red tip
            // names the required level.
            if (UserInformation.level >= ConstantData.GachaOpenLevel)
            {
                Hide();
                LoadingView.LoadLevelAsync(SceneType.Gacha, null);
            }
            else
            {
                TipsWordsView.GetInstance().Show(StaticData.textSettings.CASINO + StaticData.textSettings.BUILDING_OPEN_TIPS + ConstantData.GachaOpenLevel, TipsColor.Red);
            }
        });
        _mask = transform.Find("Mask").GetComponent<Mask>();
        _firstRewardMask = transform.Find("FirstMask").GetComponent<Mask>();
        _firstRewardMask.gameObject.SetActive(false);
        _firstRewardMask.GetComponent<TouchableObject>().SetClickEvent(delegate()
        {
            _firstRewardMask.gameObject.SetActive(false);
            firstReward.SetActive(false);
        });
        _mask.gameObject.SetActive(false);

        // Starts at y 500, the same place Hide moves to, so Show slides it in from above.
        gameObject.transform.position = new Vector3(0, 500f, -320);

        colseButton.SetClickEvent(delegate()
        {
            Hide();
        });
        _instance = this;
        // Survives scene loads, including those its own shop and casino buttons start.
        DontDestroyOnLoad(this.gameObject);
    }


    public void Hide()
    {
        isActive = false;
        iTween.MoveTo(gameObject, iTween.Hash(
                                    "y", 500,
                                    "easetype", iTween.EaseType.easeInBack,
                                    "time", 0.4f,
                                    "oncomplete", "EndOfHide",
                                    "ignoretimescale", true));
        _mask.FadeOutAnimation(0.5f);
    }


    public static GemsWindowView GetInstance()
    {
        if (_instance == null)
        {
            _instance = (Instantiate(PrefabAssetManager.Load("Local/CommonUI/GemsWindow", typeof(GameObject), false)) as GameObject).GetComponent<GemsWindowView>();
        }
        return _instance;
    }

    public void Show(System.Action eventOnHide = null)
    {
        // All six packs first show the base count (discount 1), so values from an earlier Show are
        // not left in place while the server replies.
        for (int i = 0; i < 6; i++)
        {
            gemsItems[i].Initial(1);
        }


        NetworkCenter.GetShopData(RequestShopType.DiamondsInfo, delegate(ResponseShopInfo data)
        {
            _discountList = data.DiamondsInfo.RewardPercent;
            for (int i = 0; i < 6; i++)
            {
                // Entries 1 to 6 of RewardPercent are used and entry 0 is skipped, so the list
                // needs at least 7 entries; a value of 1.3 cast to float equals 1.3f, matching
                // GemsItem's check.
                gemsItems[i].Initial((float)_discountList[i + 1]);
            }
        });

        if (UserInformation.isPaidUser)
        {
            firstReward.SetActive(false);
            shop.SetActive(true);
        }
        else
        {
            firstReward.SetActive(true);
            shop.SetActive(false);
        }
        isActive = true;
        // Replaces any earlier callback; only the latest one runs when the window hides.
        _eventOnHide = eventOnHide;
        gameObject.SetActive(true);
        SoundManager.GetInstance().Play("shop", 1.0f);
        _mask.FadeInAnimation(0.5f, 0f, 0.7f);
        iTween.MoveTo(gameObject, iTween.Hash(
                                     "y", 0,
                                     "easetype", iTween.EaseType.easeOutBack,
                                     "time", 0.4f,
                                     "ignoretimescale", true));
    }

    public void ShowFirstPayReward()
    {
        if (_firstRewardMask == null)
        {
            return;
        }
        // Placed at z -340, in front of the window at z -320, before fading in its own mask.
        firstReward.transform.position = new Vector3(0, 0, -340);
        _firstRewardMask.FadeInAnimation(0.5f, 0f, 0.7f);
        StartCoroutine(AnimationForCoroutine.StarFlashIn(firstReward, 3, 0.5f));
        shop.SetActive(true);
    }

    void EndOfHide()
    {
        _mask.gameObject.SetActive(false);
        gameObject.SetActive(false);
        if (_eventOnHide != null)
        {
            _eventOnHide();
        }
        // Cleared after running, so a later Hide without a new Show does not call it again.
        _eventOnHide = null;
    }

    void Update()
    {
        // Re-applied every frame, so this overrides the panel choices made in Show and
        // ShowFirstPayReward.
        if (UserInformation.isPaidUser)
        {
            firstReward.SetActive(false);
            shop.SetActive(true);
        }
        else
        {
            firstReward.SetActive(true);
            shop.SetActive(false);
        }
    }
}
