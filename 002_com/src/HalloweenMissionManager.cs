/*
 * Builds the Halloween mission panel and keeps its soul count and remaining-chance label current.
 * Awake spawns one task item per index from 0 through MissionData.halloweenIndex and wires the
 * shop and add-chance buttons. The shop panel is created from a prefab the first time it is
 * needed. AddChance and OnSoulChange are added to static delegates in Awake and removed in
 * OnDestroy, so outside code can trigger AddChance too. Start runs the task tutorial, or the shop
 * guide when the task tutorial is not due.
 */
using System.Collections.Generic;

using com.lantevan.battle;

using UnityEngine;

public class HalloweenMissionManager : MonoBehaviour
{
    public GameObject prefabTaskItem;
    /// <summary>
    /// Awake reads indices 0 through MissionData.halloweenIndex, so that index must stay below this
    /// array's length.
    /// </summary>
    public Vector2[] taskPositionList = new Vector2[10];

    private GameObject _halloweenShop;
    /// <summary>
    /// Instantiates the shop prefab on first access and keeps the instance. It looks up the
    /// HalloweenShop component on every read.
    /// </summary>
    private HalloweenShop halloweenShop {
        get {
            if (_halloweenShop == null) {
                _halloweenShop = Instantiate(PrefabAssetManager.Load("Local/Prefabs/UIPrefab/HalloweenFactory",typeof(GameObject),false)) as GameObject;
            }
            return _halloweenShop.GetComponent<HalloweenShop>();
        }
    }
    private List<EventOnTaskPrefab> taskItems = new List<EventOnTaskPrefab>();

    public TouchableObject shopButton;
    public TouchableObject addChanceButton;
    public NativeTextSprite titleName;
    public NativeTextSprite soulAmount;
    public NativeTextSprite leftCount;

    void Awake()
    {
        titleName.text = StaticData.textSettings.HALLOWEEN_TEXT;
        soulAmount.text = UserInformation.zombieSoulAmount.ToString();
        
        // The bound is inclusive, so a halloweenIndex of 2 creates three items at positions 0, 1
        // and 2.
        for (int i = 0; i <= MissionData.halloweenIndex; i++) {
            EventOnTaskPrefab task = (Instantiate(prefabTaskItem) as GameObject).GetComponent<EventOnTaskPrefab>();
            task.transform.transform.parent = transform;
            task.transform.localPosition = taskPositionList[i];
            task.Initial(MissionType.ActivityMission, 1,1 , i);
            taskItems.Add(task);
        }
        addChanceButton.SetClickEvent(delegate {
            AddChance();
        });

        // When the shop is locked, the click shows a red tip instead of opening the panel.
        shopButton.SetClickEvent(delegate
        {
            SoundManager.GetInstance().Play("button");
            if (GameGlobal.canEnterHalloweenShop)
            {
                halloweenShop.Show();
            }
            else
            {
                TipsWordsView.GetInstance().Show(StaticData.textSettings.HALLOWEEN_TIPS_LOCK, TipsColor.Red); 
            }
        });
        // Shows remaining over total chances, for example "3/5". AddChance rewrites it in the same
        // format after a purchase.
        leftCount.text = MissionData.leftHalloweenCount.ToString() + "/" + UserInformation.halloweenCount;
        
        // These subscriptions are undone in OnDestroy, so the static delegates stop calling into a
        // destroyed panel.
        MissionUIControler.delegateOnAddChance += AddChance;

        UserInformation.delegateOnSoulChange += OnSoulChange;
    }

    private void OnSoulChange(int amount)
    {
        soulAmount.text = amount.ToString();
    }

    private void Start() {
        ShowTutorial();
    }
    private void AddChance()
    {
        // Returns early when the chances are already full, so no purchase dialog appears.
        if (UserInformation.halloweenCount == MissionData.leftHalloweenCount)
        {
            return;
        }
        ConfirmWindow.GetInstance().InitialWindow(StaticData.textSettings.HALLOWEEN_RESTORE_TEXT_LEFT + " " + UserInformation.buyChancesPrice + StaticData.textSettings.HALLOWEEN_RESTORE_TEXT_RIGHT, delegate
        {
            // The network request is sent only when the diamond check passes for the current
            // price.
            if (CommonUIControler.CheckDiamonds(UserInformation.buyChancesPrice))
            {
                NetworkCenter.RequestAddFightChances(delegate
                {
                    DataAnalysis.BuyHalloweenCount(UserInformation.buyChancesPrice);
                    // The count is reset to the full count only inside the server callback, after
                    // the purchase succeeds.
                    MissionData.leftHalloweenCount = UserInformation.halloweenCount;
                    leftCount.text = MissionData.leftHalloweenCount.ToString() + "/" + UserInformation.halloweenCount;
                });
            }
        });
    }

    private void ShowTutorial()
    {
        // The task guide points at taskItems[0]. That item exists here because halloweenIndex is
        // 0, so Awake, which runs before Start, created exactly one item.
        if (PlayerPrefControler.firstInHalloweenTask == 0 && MissionData.halloweenIndex == 0)
            TutorialMask.GetInstance().Show(PersonType.COMMANDER
                , StaticData.textSettings.TUTORIAL_HALLOWEEN_ARRAY[1], string.Empty
                , delegate
                {
                    GuideMask.GetInstance().Show(PersonType.COMMANDER, false
                        , taskItems[0].taskImage.rectangle,
                        StaticData.textSettings.TUTORIAL_HALLOWEEN_ARRAY[2],
                        delegate
                        {
                            PlayerPrefControler.firstInHalloweenTask = 1;
                        });
                }, true);
        else
        {
            // The shop guide is tried only when the task tutorial is not shown, so both never
            // start in the same Start.
            ShowShopTutorial();
        }
    }

    private void ShowShopTutorial()
    {
        if (GameGlobal.canEnterHalloweenShop)
        {
            // The button's shader shows whether the shop is open: normal when it is, greyscale
            // when it is locked.
            ShaderAssetManager.ChangeSpriteShader(shopButton.sprite,ShaderName.UnlitTransparentVertexColor);
            // The guide to the shop comes once the souls reach the first tier.
            if (PlayerPrefControler.firstInHalloweenShop == 0 && UserInformation.zombieSoulAmount >= ConstantData.halloweenRewardData[0]) {
                GuideMask.GetInstance().Show(PersonType.COMMANDER,false,shopButton.rectangle, StaticData.textSettings.TUTORIAL_HALLOWEEN_ARRAY[4], null);
            }
        }
        else {
            ShaderAssetManager.ChangeSpriteShader(shopButton.sprite, ShaderName.GreyScale);
        }
    }

    private void OnDestroy()
    {
        MissionUIControler.delegateOnAddChance -= AddChance;
        UserInformation.delegateOnSoulChange -= OnSoulChange;
    }
}
