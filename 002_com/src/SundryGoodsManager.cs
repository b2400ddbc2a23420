/*
 * Runs the shop screen for sundry goods. Awake builds twelve goods slots, six on a guns page and
 * six on an others page, then asks the server for the shop contents, fills the slots and selects
 * the first. Selecting a slot shows its details. Buying goes through a resource check, an optional
 * exchange window, the server purchase and then local bookkeeping. A paid refresh drives the car
 * animation while the slots are swapped. A one-second coroutine counts down to the next refresh
 * and moves the car along its track, and a chain of tutorial prompts runs only while
 * GunDialogManager.inTutorial is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.lantevan.shop;
using UnityEngine;

public class SundryGoodsManager : MonoBehaviour
{
    public TouchableObject backgroundMask;
    public GameObject machine;
    public GameObject car;
    public Rectangle backButton;
    public TouchableObject buyButton;
    public GameObject animationButton;

    public Sprite selectedBoard;

    public NativeTextSprite goodsName;
    public NativeTextSprite goodsDescription;

    public GameObject prefabGoods;
    public UIContainer goodsWrapper;
    public Transform gunsWrapper;
    public Transform othersWrapper;

    public Rectangle refreshBar;
    public TouchableObject refreshButton;
    public NativeTextSprite refreshTime;
    public NativeTextSprite refreshTimeLeft;
    public TouchableObject leftArrow;
    public TouchableObject rightArrow;

    public GoodsGunView gunView;
    public GoodsDeviceView deviceView;

    /// <summary>
    /// Slot whose goods the buy button acts on; set to slot 0 when shop data arrives and on each
    /// slot click.
    /// </summary>
    private GoodsItem selectedGoods;
    /// <summary>
    /// Sent with every purchase; it stays 1.0 because nothing in this class reassigns it.
    /// </summary>
    private double _discount = 1.0d;
    /// <summary>
    /// Wall-clock moment of the next refresh; the countdown text is computed from it rather than
    /// from _leftTimeSeconds.
    /// </summary>
    private DateTime _refreshTime;
    private List<GoodsItem> _goodsList;
    private int _selectedIndex;
    /// <summary>
    /// Seconds until refresh as a counter, used to place the car; reset to two hours when it
    /// reaches zero.
    /// </summary>
    private int _leftTimeSeconds;
    /// <summary>
    /// True while MoveCarCorutine runs, so UpdateCarPos leaves the car to the refresh animation.
    /// </summary>
    private bool _isRefreshing;

    private void Awake()
    {
        gunView.Initial(true);
        // German, Spanish and Russian get narrower refresh labels, and Spanish and French a
        // narrower buy caption, by squeezing only the x scale.
        buyButton.transform.Find("Animation/Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.BUY_BUTTON;
        if (StaticData.language == SystemLanguage.Spanish.ToString() ||
            StaticData.language == SystemLanguage.French.ToString())
        {
            buyButton.transform.Find("Animation/Text").transform.SetLocalScaleX(0.9f);
        }
        refreshTimeLeft.text = StaticData.textSettings.REFRESH_SHOP_TIME_TEXT;
        if (StaticData.language == SystemLanguage.German.ToString())
        {
            refreshTimeLeft.transform.SetLocalScaleX(0.75f);
        }
        else if (StaticData.language == SystemLanguage.Spanish.ToString())
        {
            refreshTimeLeft.transform.SetLocalScaleX(0.6f);
        }
        else if (StaticData.language == SystemLanguage.Russian.ToString())
        {
            refreshTimeLeft.transform.SetLocalScaleX(0.8f);
        }

        // Returns true for presses with x below -380 or above 80, and false for presses between
        // those bounds.
        backgroundMask.SetDownEvent(wrapper =>
        {
            if (wrapper.downPosition.x < -380 || wrapper.downPosition.x > 80)
            {
                return true;
            }
            else
            {
                return false;
            }
        });

        // The list must exist before InitialGoodsList, which destroys and clears any earlier
        // entries before building new ones.
        _goodsList = new List<GoodsItem>();
        InitialGoodsList();

        // The callback reads CommodityList[i] for every one of the twelve slots, so the reply
        // needs at least twelve commodities.
        NetworkCenter.GetShopData(RequestShopType.ShopInfo, delegate(ResponseShopInfo data)
        {
            _leftTimeSeconds = data.ShopInfo.RefreshTimeLeft;
            var tempSpan = TimeSpan.FromSeconds(_leftTimeSeconds);
            _refreshTime = DateTime.Now.AddSeconds(_leftTimeSeconds);
            refreshTime.text = ShowTime(tempSpan.Hours, tempSpan.Minutes, tempSpan.Seconds);
            for (int i = 0; i < _goodsList.Count; i++)
            {
                _goodsList[i].InitialGoods(data.ShopInfo.CommodityList[i]);
            }
            // Slot 0 becomes the default selection, so the buy button works before any slot is
            // tapped.
            selectedGoods = _goodsList[0];
            ShowGoodsDetail(_goodsList[0].goodsData);
            StartCoroutine(CorutineOnTimer());
            ShowTutorial();
        });

        refreshButton.SetClickEvent(delegate
        {
            SoundManager.GetInstance().Play("click", 1);
            // The confirm window opens only when CheckDiamonds passes. It shows the refresh cost
            // and calls RefreshGoods on OK, and ShowTutorialRefresh is passed as its tutorial
            // hook.
            if (CommonUIControler.CheckDiamonds(ConstantData.refreshShopNeedGems))
            {
                ConfirmWindow.GetInstance().InitialWindow(StaticData.textSettings.REFRESH_GOODS_LEFT_COST + ConstantData.refreshShopNeedGems.ToString() + StaticData.textSettings.REFRESH_GOODS_RIGHT_COST, delegate
                {
                    RefreshGoods();
                }, null, ShowTutorialRefresh, false);
            }
        });

        buyButton.SetClickEvent(delegate
        {
            SoundManager.GetInstance().Play("common_click", 1);
            // The price check below needs a selection, and a slot whose sold-out tag is active
            // cannot be bought again.
            if (selectedGoods == null)
            {
                TipsWordsView.GetInstance().Show("Select the item you want to buy first.", TipsColor.Red);
                return;
            }
            if (selectedGoods.soldOutTag.activeSelf)
            {
                TipsWordsView.GetInstance().Show(StaticData.textSettings.SOLD_OUT_TIPS, TipsColor.Red);
                return;
            }
            // The price is rounded up after the discount. For example, 150 at 0.85 gives 127.5,
            // which becomes 128.
            var cost = Mathf.CeilToInt((float)(selectedGoods.goodsData.Price * selectedGoods.goodsData.Discount));
            CostType costType = selectedGoods.goodsData.CostType;
            if (CommonUIControler.CheckEnough(cost, costType))
            {
                BuyCommodity();
            }
            else
            {
                if (costType == CostType.Coin)
                {
                    // The exchange window gets only the shortfall, cost minus current coins, and
                    // retries BuyCommodity after the exchange. Only the coin branch passes the
                    // tutorial hook.
                    GemsExchangeWindow.GetInstance().InitialResource(cost - UserInformation.coins, 0);
                    GemsExchangeWindow.GetInstance().Show("Coins are not enough.", delegate
                    {
                        BuyCommodity();
                    }, ShowTutorialAfterBuyNotEnough);
                }
                else if (costType == CostType.UpgradeStone)
                {
                    GemsExchangeWindow.GetInstance().InitialResource(0, cost - UserInformation.upgradeStones);
                    GemsExchangeWindow.GetInstance().Show("Crystals are not enough.", delegate
                    {
                        BuyCommodity();
                    });
                }
            }
        });

        // Pages back to the guns page; Update also sets the arrows each frame from the wrapper's
        // x.
        leftArrow.SetClickEvent(delegate
        {
            SoundManager.GetInstance().Play("common_click", 1);
            iTween.MoveTo(othersWrapper.gameObject, new Vector3(300, 10, -10), 0.5f);
            iTween.MoveTo(gunsWrapper.gameObject, new Vector3(-150, 10, -10), 0.5f);
            leftArrow.gameObject.SetActive(false);
            rightArrow.gameObject.SetActive(true);
        });

        rightArrow.SetClickEvent(delegate
        {
            SoundManager.GetInstance().Play("common_click", 1);
            iTween.MoveTo(othersWrapper.gameObject, new Vector3(-150, 10, -10), 0.5f);
            iTween.MoveTo(gunsWrapper.gameObject, new Vector3(-600, 10, -10), 0.5f);
            leftArrow.gameObject.SetActive(true);
            rightArrow.gameObject.SetActive(false);
        });

        InitialEvent();
    }

    /// <summary>
    /// Opens directly on the others page when the screen was entered from the add-coins path.
    /// </summary>
    public void ShowOtherWrapper(bool toShopFromAddCoins)
    {
        if (toShopFromAddCoins)
        {
            iTween.MoveTo(othersWrapper.gameObject, new Vector3(-150, 10, -10), 0.5f);
            iTween.MoveTo(gunsWrapper.gameObject, new Vector3(-600, 10, -10), 0.5f);
            leftArrow.gameObject.SetActive(true);
            rightArrow.gameObject.SetActive(false);
        }
    }

    private void BuyCommodity()
    {
        // A false Result sends the player to the first page. Otherwise the purchase is logged and
        // applied locally, with GunUid identifying a newly bought gun.
        NetworkCenter.BuyCommodity(selectedGoods.goodsData.Id, _discount, delegate(ResponseBuyCommodity obj)
        {
            if (!obj.Result)
            {
                NetworkCenter.ToFirstPage();
            }
            else
            {
                DataAnalysis.BuyGoods(selectedGoods.goodsData.CostType.ToString(), selectedGoods.goodsData.CommodityType.ToString());
                EventAfterPay(selectedGoods.goodsData, obj.GunUid, obj.Result);
            }
        });
    }

    /// <summary>
    /// Pads each part to two digits and clamps negatives to zero, so 1, 5 and 9 give "01:05:09".
    /// Hours at 100 or more print with all their digits.
    /// </summary>
    private string ShowTime(int h, int m, int s)
    {
        h = h < 0 ? 0 : h;
        m = m < 0 ? 0 : m;
        s = s < 0 ? 0 : s;
        var strH = h < 10 ? "0" + h.ToString() : h.ToString();
        var strM = m < 10 ? "0" + m.ToString() : m.ToString();
        var strS = s < 10 ? "0" + s.ToString() : s.ToString();
        return strH + ":" + strM + ":" + strS;
    }

    private void InitialEvent()
    {
        // Other code can show goods through ShopControler.delegateOnShowGoods; OnDestroy removes
        // this subscription.
        ShopControler.delegateOnShowGoods += ShowGoodsDetail;
    }

    private void ShowGoodsDetail(Commodity goodsData)
    {
        goodsName.text = ShopData.GetNameById(goodsData.SubId, goodsData.Amount);
        // Names longer than nine characters are squeezed to 0.7 in x so they fit.
        if (goodsName.text.Length > 9)
        {
            goodsName.transform.localScale = new Vector3(0.7f, 1, 1);
        }
        else
        {
            goodsName.transform.localScale = new Vector3(1, 1, 1);
        }
        // All three detail views are hidden first, and the switch then shows only the ones for
        // this type.
        gunView.gameObject.SetActive(false);
        goodsDescription.gameObject.SetActive(false);
        deviceView.gameObject.SetActive(false);

        goodsDescription.text = ShopData.GetDescriptionById(goodsData);
        // The description is processed against a width of 320 before it is shown.
        AnimationForCoroutine.GetPlusStringByTotal(goodsDescription, 320);

        switch (goodsData.CommodityType)
        {
            case CommodityType.Coin:
                goodsDescription.gameObject.SetActive(true);
                break;
            case CommodityType.Diamond:
                goodsDescription.gameObject.SetActive(true);
                break;
            case CommodityType.UpgradeStone:
                goodsDescription.gameObject.SetActive(true);
                break;
            case CommodityType.NormalMaterial:
                goodsDescription.gameObject.SetActive(true);
                break;
            // Guns show the gun view, built by a coroutine, and keep the text description hidden.
            case CommodityType.Gun:
                var gunData = StaticData.GetGunData(goodsData.SubId);
                StartCoroutine(gunView.Show(gunData.data, goodsData.Amount, 0));
                break;
            // Key materials show both the description and the device view; every other type shows
            // the description only.
            case CommodityType.KeyMaterial:
                goodsDescription.gameObject.SetActive(true);
                deviceView.Show(goodsData.SubId);
                break;
            case CommodityType.Title:
                goodsDescription.gameObject.SetActive(true);
                break;
            case CommodityType.Ticket:
                goodsDescription.gameObject.SetActive(true);
                break;
            default:
                goodsDescription.gameObject.SetActive(true);
                break;
        }
    }

    private void RefreshGoods()
    {
        // The shop is swapped only after the server answers; the animation then applies the new
        // data midway.
        NetworkCenter.GetShopData(RequestShopType.UpdateShopInfo, delegate(ResponseShopInfo data)
        {
            DataAnalysis.GoodsRefresh();
            StartCoroutine(MoveCarCorutine(data));

        });
    }

    /// <summary>
    /// Locks the page arrows, drives the car off and drops the goods to y -500, and waits 0.8 s. It
    /// then flips and returns the car, raises the goods and swaps their contents. It resets the
    /// countdown and deducts the refresh gems locally, and after 0.7 s restores the car's facing
    /// and the arrows.
    /// </summary>
    private IEnumerator MoveCarCorutine(ResponseShopInfo data)
    {
        leftArrow.isTouchAble = false;
        rightArrow.isTouchAble = false;
        _isRefreshing = true;
        iTween.MoveTo(car, iTween.Hash("x", 450, "time", 0.7f, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(goodsWrapper.gameObject, iTween.Hash("y", -500, "time", 0.4f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.8f);
        car.transform.localScale = new Vector3(1, 1, 1);
        iTween.MoveTo(car, iTween.Hash("x", -450, "time", 0.7f, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(goodsWrapper.gameObject, iTween.Hash("y", -10, "time", 0.4f, "easetype", iTween.EaseType.linear));
        // The new contents go in as the wrapper starts moving back, while it is still off its
        // resting y.
        RefreshGoodsList(data.ShopInfo.CommodityList);
        _leftTimeSeconds = data.ShopInfo.RefreshTimeLeft;
        _refreshTime = DateTime.Now.AddSeconds(_leftTimeSeconds);
        var tempSpan = TimeSpan.FromSeconds(_leftTimeSeconds);
        refreshTime.text = ShowTime(tempSpan.Hours, tempSpan.Minutes, tempSpan.Seconds);
        UserInformation.diamond -= ConstantData.refreshShopNeedGems;
        yield return new WaitForSeconds(0.7f);
        car.transform.localScale = new Vector3(-1, 1, 1);
        _isRefreshing = false;
        ShowTutorialAfterRefresh();
        leftArrow.isTouchAble = true;
        rightArrow.isTouchAble = true;
    }

    /// <summary>
    /// Runs the intro prompts in sequence, one in each callback: right arrow, car, then
    /// ShowArrowTutorial, first goods and buy button.
    /// </summary>
    private void ShowTutorial()
    {
        ShowBuyAKTutorial();
        TutorialsControler.ShowBigTutorial(14, PersonType.SHOPGIRL, delegate
        {
            TutorialsControler.ShowSmallTutorial(14, PersonType.SHOPGIRL, rightArrow.rectangle, delegate
            {
                TutorialsControler.ShowSimpleTutorial(14, PersonType.SHOPGIRL, car.GetComponent<Rectangle>(), delegate
                {
                    StartCoroutine(ShowArrowTutorial());
                });
            }, false);
        }, true);
    }

    private void ShowBuyAKTutorial()
    {
        // Each tutorial helper here does nothing unless GunDialogManager.inTutorial is set;
        // indices 3 to 7 of gunBuyTutorial are shown in order across the buy flow.
        if (GunDialogManager.inTutorial)
        {
            GuideMask.GetInstance().Show(PersonType.COMMANDER, false, refreshButton.rectangle, TutorialsControler.gunBuyTutorial[3], delegate { });
        }
    }

    private void ShowTutorialRefresh()
    {
        if (GunDialogManager.inTutorial)
        {
            // During the tutorial the confirm window's close button is hidden until the guide
            // prompt is dismissed, so the player must press OK.
            ConfirmWindow.GetInstance().SetCloseButtonState(false);
            GuideMask.GetInstance().Show(PersonType.COMMANDER, false, ConfirmWindow.GetInstance().okButton.rectangle, TutorialsControler.gunBuyTutorial[4], delegate
            {
                ConfirmWindow.GetInstance().SetCloseButtonState(true);
            });
        }
    }

    private void ShowTutorialAfterRefresh()
    {
        if (GunDialogManager.inTutorial)
        {
            GuideMask.GetInstance().Show(PersonType.COMMANDER, true, _goodsList[0].rectangle, TutorialsControler.gunBuyTutorial[5], delegate
            {
                GuideMask.GetInstance().Show(PersonType.COMMANDER, false, buyButton.rectangle, TutorialsControler.gunBuyTutorial[6], delegate { });
            });
        }
    }

    private void ShowTutorialAfterBuy()
    {
        if (GunDialogManager.inTutorial)
        {
            GuideMask.GetInstance().Show(PersonType.COMMANDER, false, ConfirmWindow.GetInstance().okButton.rectangle,
                TutorialsControler.gunBuyTutorial[7], delegate
                {
                    // Finishing the buy tutorial ends it and switches on the sale tutorial, which
                    // EventAfterPay checks for a gun purchase.
                    GunDialogManager.inTutorial = false;
                    GunDialogManager.inSaleTutorial = true;
                });
        }
    }

    private void ShowTutorialAfterBuyNotEnough()
    {
        if (GunDialogManager.inTutorial)
        {
            GuideMask.GetInstance().Show(PersonType.COMMANDER, false, GemsExchangeWindow.GetInstance().gemsButton.rectangle,
                TutorialsControler.gunBuyTutorial[7], delegate
                {
                    GunDialogManager.inTutorial = false;
                    GunDialogManager.inSaleTutorial = true;
                });
        }
    }

    private IEnumerator ShowArrowTutorial()
    {
        // Waits one frame before showing the left-arrow prompt.
        yield return 0;
        TutorialsControler.ShowSmallTutorial(14, PersonType.SHOPGIRL, leftArrow.rectangle, delegate
        {
            // The right arrow stops taking touches once the left-arrow prompt is done.
            rightArrow.isTouchAble = false;
            StartCoroutine(ShowFirstGoodsTutorial());
        }, false);
    }

    private IEnumerator ShowFirstGoodsTutorial()
    {
        yield return new WaitForSeconds(0.6f);
        // Drag events stay off from here until ShowBuyTutorial turns them back on.
        TouchManager.SetMoveEventEnable(false);
        var gun = _goodsList[0];
        TutorialsControler.ShowSmallTutorial(14, PersonType.COMMANDER, gun.rectangle, delegate
        {
            StartCoroutine(ShowBuyTutorial());
            gun = null;
        }, true);
    }

    private IEnumerator ShowBuyTutorial()
    {
        // All touches are blocked for the 0.7 s wait and then restored together with drag events.
        TouchManager.SetAllTouchAble(false);
        yield return new WaitForSeconds(0.7f);
        TouchManager.SetAllTouchAble(true);
        TouchManager.SetMoveEventEnable(true);
        TutorialsControler.ShowSmallTutorial(14, PersonType.SHOPGIRL, buyButton.rectangle, delegate
        {
            TutorialsControler.NextStep();
        }, false);
    }

    private IEnumerator ShowBackToBagTuto()
    {
        yield return new WaitForSeconds(0.5f);
        TutorialsControler.ShowSmallTutorial(15, PersonType.COMMANDER, ConfirmWindow.GetInstance().okButton.rectangle, delegate
        {
            TutorialsControler.NextStep();
        }, false);
    }

    /// <summary>
    /// Ticks once a second, forever. At zero the counter restarts at 7200 s (two hours) and the
    /// target time is pushed forward to match. The text shows the real time left to _refreshTime,
    /// so pauses in the loop don't build up into drift.
    /// </summary>
    private IEnumerator CorutineOnTimer()
    {
        while (true)
        {
            _leftTimeSeconds--;
            if (_leftTimeSeconds <= 0)
            {
                _leftTimeSeconds = 2 * 60 * 60;
                _refreshTime = DateTime.Now.AddSeconds(_leftTimeSeconds);
            }
            var tempSpan = _refreshTime - DateTime.Now;
            refreshTime.text = ShowTime(tempSpan.Hours, tempSpan.Minutes, tempSpan.Seconds);
            UpdateCarPos();
            yield return new WaitForSeconds(1);
        }
    }

    private void InitialGoodsList()
    {
        // The selection frame is hidden and reparented to the wrapper before old slots are
        // destroyed, so it is not destroyed with a slot it was attached to.
        selectedBoard.gameObject.SetActive(false);
        selectedBoard.transform.parent = goodsWrapper.transform;
        gunsWrapper.transform.position = new Vector3(-150, 10, -10);
        othersWrapper.transform.position = new Vector3(300, 10, -10);
        for (int i = 0; i < _goodsList.Count; i++)
        {
            Destroy(_goodsList[i].gameObject);
        }
        _goodsList.Clear();
        for (int i = 0; i < 12; i++)
        {
            var clone = ((GameObject)Instantiate(prefabGoods)).GetComponent<GoodsItem>();
            clone.transform.parent = goodsWrapper.transform;
            // Three columns 150 apart, two rows 160 apart, and a second page 450 to the right. For
            // example, i=4 gives (0, -90) and i=7 gives (450, 70).
            clone.transform.localPosition = new Vector3(-150 + i % 3 * 150 + i / 6 * 450, 70 - 160 * ((i % 6) / 3), 10);
            if (i < 6)
            {
                clone.transform.parent = gunsWrapper;
            }
            else
            {
                clone.transform.parent = othersWrapper;
            }
            _goodsList.Add(clone);
            clone.touchableObject.SetClickEvent(delegate(TouchWrapper w)
            {
                // A press that moved more than 30 units is treated as a drag of the list, not a
                // selection.
                if (Vector2.Distance(w.downPosition, w.position) > 30)
                    return;
                // The machine slides out to x 600 and then springs back to 290 after a 0.2 s
                // delay.
                iTween.MoveTo(machine, iTween.Hash("x", 600, "time", 0.2f, "easetype", iTween.EaseType.easeInOutQuad));
                iTween.MoveTo(machine, iTween.Hash("x", 290, "delay", 0.2f, "time", 0.4f, "easetype", iTween.EaseType.easeOutBack));
                selectedBoard.gameObject.SetActive(true);
                selectedBoard.transform.parent = clone.transform;
                // The frame is made a child of the tapped slot and placed 1 unit nearer in z, so
                // it draws over the slot and moves with it.
                selectedBoard.transform.position = clone.transform.position + new Vector3(0, 0, -1);
                selectedGoods = clone;
                ShowGoodsDetail(clone.goodsData);
            });
        }
        goodsWrapper.UpdateChildrensTouchClipBounds();
        goodsWrapper.GetComponent<UILandscapeListDefalutController>().SetFixItemSize(3);
        ShowOtherWrapper(GameGlobal.toShopFromAddCoins);
        // The flag is consumed once, so a later visit opens on the guns page.
        GameGlobal.toShopFromAddCoins = false;
    }

    private void RefreshGoodsList(List<Commodity> commodities)
    {
        // Assumes twelve slots and at least twelve commodities. The current selection keeps its
        // slot index and re-shows with that slot's new data.
        for (int i = 0; i < 12; i++)
        {
            _goodsList[i].InitialGoods(commodities[i]);
        }
        ShowGoodsDetail(selectedGoods.goodsData);
    }

    private void EventAfterPay(Commodity commodity, int gunUid, bool result)
    {
        // Only a FriendPoint price is subtracted here, rounded up the same way as in the buy
        // check.
        switch (commodity.CostType)
        {
            case CostType.FriendPoint:
                UserInformation.friendPoints -= Mathf.CeilToInt((float)(commodity.Price * commodity.Discount));
                break;
        }
        switch (commodity.CommodityType)
        {
            case CommodityType.Coin:
                UserInformation.coins += commodity.Amount;
                break;
            case CommodityType.Diamond:
                UserInformation.diamond += commodity.Amount;
                break;
            case CommodityType.Gun:

                UserInformation.AddGun(commodity.SubId, 0, commodity.Amount, gunUid);
                if (GunDialogManager.inSaleTutorial)
                {
                    ConfirmWindow.GetInstance().SetCloseButtonState(false);
                }
                StartCoroutine(ShowBackToBagTuto());
                ConfirmWindow.GetInstance().InitialWindow(StaticData.textSettings.GET_NEW_GUN, delegate
                {
                    ConfirmWindow.GetInstance().SetCloseButtonState(true);
                    MenuManager.menuState = MenuSceneState.GunDialogShow;
                    // The category comes from the sub id's hundreds digit minus one; for example,
                    // 2305 gives 305, then 3, then category 2.
                    GunDialogManager.defaultCategory = (GunCategory)(commodity.SubId % 1000 / 100 - 1);
                    LoadingView.LoadLevelAsync(SceneType.Menu, null);
                }, null, ShowTutorialAfterBuy, false);
                break;
            case CommodityType.NormalMaterial:
                UserInformation.AddNormalMaterial(commodity.SubId, commodity.Amount);
                break;
            case CommodityType.UpgradeStone:
                UserInformation.upgradeStones += commodity.Amount;
                break;
            case CommodityType.Ticket:
                UserInformation.tickets += commodity.Amount;
                break;
            case CommodityType.KeyMaterial:
                UserInformation.AddKeyMaterial(commodity.SubId);
                break;
        }
        // Every successful purchase marks the slot sold out, which blocks buying it again.
        selectedGoods.SetGoodsSoldOut();
        TipsWordsView.GetInstance().Show(StaticData.textSettings.PURCHASE_SUCCESS, TipsColor.Golden);
    }

    private IEnumerator CoroutineOnButton()
    {
        // Shows the animation button and then repeats forever, fading it in and out over 1.6 s
        // each by starting a new copy of itself.
        animationButton.SetActive(true);
        yield return StartCoroutine(AnimationForCoroutine.RectMeshFadeIn(animationButton.transform, 1.6f, 0.2f, 1));
        yield return StartCoroutine(AnimationForCoroutine.RectMeshFadeOut(animationButton.transform, 1.6f, 1, 0.2f));
        StartCoroutine(CoroutineOnButton());
    }

    private void UpdateCarPos()
    {
        if (!_isRefreshing)
        {
            // Maps time left linearly onto x. 7200 s gives -310, 3600 s gives 95 and 0 s gives
            // 500.
            car.SetLocalPosition(new Vector2(500 - 810.0f * _leftTimeSeconds / (2 * 60 * 60), 5));
        }
    }

    private void Update()
    {
        // Sets the page arrows from the guns wrapper's x. At -150 or more only the right arrow
        // shows, at -599 or less only the left, and in between both show. The -599 bound still
        // counts a position just short of -600 as the end.
        if (gunsWrapper.position.x >= -150)
        {
            leftArrow.gameObject.SetActive(false);
            rightArrow.gameObject.SetActive(true);
        }
        else if (gunsWrapper.position.x <= -599)
        {
            leftArrow.gameObject.SetActive(true);
            rightArrow.gameObject.SetActive(false);
        }
        else
        {
            leftArrow.gameObject.SetActive(true);
            rightArrow.gameObject.SetActive(true);
        }
    }

    private void OnDestroy()
    {
        // Clears the static tutorial and refresh flags and drops the delegate subscription, so a
        // destroyed instance is not called later.
        GameGlobal.isShopRefresh = false;
        GunDialogManager.inTutorial = false;
        ShopControler.delegateOnShowGoods -= ShowGoodsDetail;
    }
}
