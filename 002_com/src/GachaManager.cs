/*
 * Runs the gacha screen. Awake lays out 14 reward cards clockwise around a rectangle and 84
 * blinking lights on its border, loads the rewards and draw counts from the server, and wires the
 * Go and buy-ticket buttons. Pressing Go spends a free draw or a ticket through
 * NetworkCenter.RequestGacha. The server picks the winning slot, and RunCardAnimation steps a
 * highlight round the ring, slowing until it stops there, then grants and shows the reward.
 * Closing the reward window marks that slot owned, and _isFirstIn carries a last tutorial tip to
 * that moment.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.lantevan.shop;

public class GachaManager : MonoBehaviour
{
    public AudioClip gachaMusic;
    public GameObject selectedCard;
    public Transform cardsWrapper;
    public Transform pointsWrapper;
    public GameObject freeTag;
    public TouchableObject buyTicketButton;
    public NativeTextSprite ticketsAmount;
    public Sprite ticketsBar;
    public NativeTextSprite leftChances;
    public TouchableObject mask;
    public TouchableObject goButton;
    public GameObject PrefabGachaCard;

    public BuyTicketsWindow ticketsWindow;
    private int _leftChances = 15;
    private bool _hasFreeTickets;
    private List<Commodity> gachaList;
    private List<GachaCard> cardList;
    private Commodity _reward;
    private bool _isFirstIn;

    void Awake()
    {
        freeTag.transform.Find("Text").GetComponent<NativeTextSprite>().text = "FREE";

        goButton.transform.Find("Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.GO_BUTTON;

        // GetCardsPosition must run before InitialGacha, which reads cardPos for each of the 14
        // cards, and CreatePoints before any spin, which lights pointsList.
        GetCardsPosition();
        CreatePoints();

        // Keeps the ticket label in step with ticket changes made elsewhere; OnDestroy calls
        // UserInformation.ResetDelegate.
        UserInformation.delegateOnTicketsChange += (n) => { ticketsAmount.text = UtilForCaculation.GetNumberString(n.ToString()); };
        //设置是否有免费抽奖次数
        if (UserInformation.hasFreeTickets)
        {
            freeTag.SetActive(true);
        }
        else
        {
            freeTag.SetActive(false);
        }

        MusicManager.GetInstance().PlayMusic(gachaMusic, 0.8f);
        mask.GetComponent<Mask>().FadeInAnimation(0.5f, 0f, 0.7f);

        cardList = new List<GachaCard>();
        gachaList = new List<Commodity>();

        InitialGacha();

        goButton.SetClickEvent(delegate() { SoundManager.GetInstance().Play("gacha_button", 1.0f); EventOnGacha(); });

        buyTicketButton.SetClickEvent(() => { ticketsWindow.Show(); });

        ShowTutorials();
    }


    private void InitialGacha()
    {
        for (int i = 0; i < 14; i++)
        {
            GameObject card = Instantiate(PrefabGachaCard) as GameObject;
            GachaCard gcard = card.GetComponent<GachaCard>();

            gcard.transform.position = new Vector3(cardPos[i].x, cardPos[i].y, -20);
            gcard.transform.parent = cardsWrapper;
            cardList.Add(gcard);
        }

        // The callback indexes gachaList and cardList from 0 to 13, so Rewards must hold at least
        // 14 entries; entry i is shown on card i.
        NetworkCenter.GetShopData(RequestShopType.GachaInfo, delegate(ResponseShopInfo data)
        {
            _hasFreeTickets = data.GachaInfo.HasFree;

            UserInformation.hasFreeTickets = _hasFreeTickets;
            UserInformation.freeGachaCount = data.GachaInfo.LeftCount;


            ticketsAmount.text = UserInformation.tickets.ToString();

            leftChances.text = data.GachaInfo.LeftCount.ToString();
            _leftChances = data.GachaInfo.LeftCount;

            gachaList = data.GachaInfo.Rewards;

            for (int i = 0; i < 14; i++)
            {
                string reward_name;
                // Guns show their name from ShopData; anything else shows its amount, so an amount
                // of 5 reads "X 5".
                if (gachaList[i].CommodityType == CommodityType.Gun)
                {
                    reward_name = ShopData.GetNameById(gachaList[i].SubId, gachaList[i].Amount);
                }
                else
                {
                    reward_name = "X " + gachaList[i].Amount.ToString();
                }
                // SoldOut is passed as hasGot, so slots already won appear greyed with the owned
                // tag.
                cardList[i].InitialCard(ShopData.GetCommodityImage(gachaList[i]), reward_name, gachaList[i].Amount, gachaList[i].CommodityType, gachaList[i].SoldOut);
            }
        });
    }


    void EventOnGacha()
    {
        // With no draws left, show a tip and stop without contacting the server.
        if (_leftChances <= 0)
        {
            ConfirmWindow.GetInstance().InitialWindow(StaticData.textSettings.GACHA_NO_CHANCES_TIPS, null, null, null, false);
            return;
        }

        bool isTicketEnable = false;
        // A free draw skips the ticket check; otherwise CommonUIControler.CheckTickets decides,
        // and a false result opens the ticket shop instead of drawing.
        if (_hasFreeTickets)
        {
            isTicketEnable = true;
        }
        else
        {
            isTicketEnable = CommonUIControler.CheckTickets();
        }

        if (isTicketEnable)
        {
            NetworkCenter.RequestGacha(delegate(RspOnGacha obj)
            {

                if (obj.Result)
                {
                    _reward = obj.Reward;
                    StartCoroutine(RunCardAnimation(obj.Index, obj.Reward, obj.GunUuid));
                    UserInformation.tickets = obj.Tickets;
                    freeTag.gameObject.SetActive(false);

                    // Logged before the flags below are cleared, so the event still records
                    // whether this draw used the free ticket.
                    DataAnalysis.GachaEvent(UserInformation.hasFreeTickets);

                    UserInformation.hasFreeTickets = false;
                    _hasFreeTickets = false;

                    ticketsAmount.text = obj.Tickets.ToString();

                    _leftChances = obj.LeftCount;

                    leftChances.text = _leftChances.ToString();
                }
                else
                {
                    NetworkCenter.ToFirstPage();
                }

            });
        }
        else
        {
            ticketsWindow.Show();
        }
    }


    /// <summary>
    /// Finds reward in gachaList with ==, falling back to slot 0 when nothing matches, then runs
    /// the same spin.
    /// </summary>
    void GetReward(Commodity reward, int gunUid)
    {
        int i = 0;
        for (int j = 0; j < gachaList.Count; j++)
        {
            if (gachaList[j] == reward)
            {
                i = j;
                break;
            }
        }
        StartCoroutine(RunCardAnimation(i, reward, gunUid));
    }

    /// <summary>
    /// Kept between spins, so each spin starts from the slot where the last one stopped.
    /// </summary>
    private int _currentIndex;
    private bool _isRunning;

    private IEnumerator RunCardAnimation(int index, Commodity commodity, int gunUid)
    {
        SoundManager.GetInstance().Play("gacha_button", 1.0f);
        // Touch input and the Go button stay disabled during the spin; Go is re-enabled only when
        // the reward window closes.
        TouchManager.SetAllTouchAble(false);
        GameGlobal.isAnimationPlay = true;
        _isRunning = true;
        goButton.isTouchAble = false;
        float deltaT = 0.03f;
        int runCount = 0;
        selectedCard.transform.position = cardList[_currentIndex].transform.position + new Vector3(0, 0, -1);
        selectedCard.SetActive(true);
        for (int i = 0; i < pointsList.Count; i++)
        {
            StartCoroutine(pointsList[i].LightAnimation());
        }
        // Steps at least 50 times, then keeps going until the target slot is reached. From step 37
        // on, each step adds 0.01^0.9 ≈ 0.0158 s to the delay, so the delay grows from 0.03 s to
        // about 0.25 s by step 50 and keeps growing while it seeks the target.
        while (runCount < 50 || _currentIndex != index)
        {
            yield return new WaitForSeconds(deltaT);
            runCount++;
            if (runCount > 36)
            {
                deltaT += Mathf.Pow(0.01f, 9 / 10f);
            }
            _currentIndex = (_currentIndex + 1) % 14;
            // Sold-out slots are skipped, so the target must be an unsold slot and at least one
            // slot must be unsold for these loops to end.
            while (gachaList[_currentIndex].SoldOut)
            {
                _currentIndex = (_currentIndex + 1) % 14;
            }
            selectedCard.transform.position = cardList[_currentIndex].transform.position + new Vector3(0, 0, -1);

            SoundManager.GetInstance().Play("gachaCard", 1.0f);
        }

        _isRunning = false;
        for (int i = 0; i < pointsList.Count; i++)
        {
            pointsList[i].SetState(true);
        }
        yield return new WaitForSeconds(1.0f);

        ShopData.AddRewards(commodity, gunUid);
        GameGlobal.isAnimationPlay = false;
        TouchManager.SetAllTouchAble(true);

        // When the reward window closes, the landing slot is marked sold out and greyed, Go
        // becomes usable, the last tutorial tip may show, and the lights return to their
        // alternating pattern.
        RewardWindowView.GetInstance().ShowReward(commodity,delegate() { gachaList[_currentIndex].SoldOut = true;
                                                  cardList[_currentIndex].SetCardState(true); goButton.isTouchAble = true; ShowTutorialCoroutine2();
                                                  for (int j = 0; j < pointsList.Count; j++) { pointsList[j].SetState((j % 2 == 0)); } });
        RewardWindowView.GetInstance().SetTitleImage(1);

    }


    void ShowTutorials()
    {
        // A firstInGacha value of 0 means the tutorial has not been seen; without a free ticket it
        // is marked seen and skipped.
        if (PlayerPrefControler.firstInGacha == 0)
        {
           
            if (!UserInformation.hasFreeTickets)
            {
                PlayerPrefControler.firstInGacha = 1;
                return;
            }
            TutorialMask.GetInstance().Show(PersonType.CASINOGIRL, TutorialsControler.gachaTutorial[0][0], TutorialsControler.gachaTutorial[0][1],
            delegate()
            {
                TutorialMask.GetInstance().Show(PersonType.CASINOGIRL, TutorialsControler.gachaTutorial[1][0], TutorialsControler.gachaTutorial[1][1],
                delegate()
                {
                    ShowTutorialCoroutine1();
                }, true);
            }, true);
        }
    }

    void ShowTutorialCoroutine1()
    {
        GuideMask.GetInstance().ShowText(PersonType.CASINOGIRL, StaticData.textSettings.TICKETS_TIPS, ticketsBar.rectangle, delegate()
        {
            // Finishing the Go-button step saves firstInGacha to PlayerPrefs and sets _isFirstIn,
            // so ShowTutorialCoroutine2 adds one more tip after the first reward.
            GuideMask.GetInstance().Show(PersonType.CASINOGIRL, false, goButton.rectangle, StaticData.textSettings.FREE_TIPS,
                                         delegate() { PlayerPrefControler.firstInGacha = 1; PlayerPrefs.SetInt("firstInGacha", 1); _isFirstIn = true; });
        });
    }

    void ShowTutorialCoroutine2()
    {
        if (_isFirstIn)
        {
            TutorialMask.GetInstance().Show(PersonType.CASINOGIRL, TutorialsControler.gachaTutorial[2][0], TutorialsControler.gachaTutorial[2][1],
            delegate()
            {
                _isFirstIn = false;
            }, true);
        }
    }

    List<Vector2> cardPos;

    /// <summary>
    /// Top row left to right at y 114, then right middle, bottom row right to left at y -114, then
    /// left middle: indices 0 to 13 run clockwise, so adding 1 mod 14 moves the highlight
    /// clockwise.
    /// </summary>
    void GetCardsPosition()
    {
        cardPos = new List<Vector2>();

        for (int i = 0; i < 6; i++)
        {
            cardPos.Add(new Vector2(-270 + (108) * i, 114));
        }
        cardPos.Add(new Vector2(270, 0));
        for (int i = 0; i < 6; i++)
        {
            cardPos.Add(new Vector2(270 - (108) * i, -114));
        }
        cardPos.Add(new Vector2(-270, 0));
    }

    public GameObject prefabPoint;
    private List<GachaPoint> pointsList;

    /// <summary>
    /// There are 28 lights along the top, 14 down the right, 28 along the bottom and 14 up the
    /// left, 84 in total in clockwise order; even indices start lit and odd ones unlit.
    /// </summary>
    void CreatePoints()
    {
        pointsList = new List<GachaPoint>();
        for (int i = 0; i < 28; i++)
        {
            GachaPoint p = (Instantiate(prefabPoint) as GameObject).GetComponent<GachaPoint>();
            p.transform.position = new Vector3(-350 + 25 * i, 180, -30);
            pointsList.Add(p);
        }
        for (int i = 0; i < 14; i++)
        {
            GachaPoint p = (Instantiate(prefabPoint) as GameObject).GetComponent<GachaPoint>();
            p.transform.position = new Vector3(350, 180 - 26 * i, -30);
            pointsList.Add(p);
        }

        for (int i = 0; i < 28; i++)
        {
            GachaPoint p2 = (Instantiate(prefabPoint) as GameObject).GetComponent<GachaPoint>();
            p2.transform.position = new Vector3(350 - 25 * i, -180, -30);
            pointsList.Add(p2);
        }

        for (int i = 0; i < 14; i++)
        {
            GachaPoint p2 = (Instantiate(prefabPoint) as GameObject).GetComponent<GachaPoint>();
            p2.transform.position = new Vector3(-350, -180 + 26 * i, -30);
            pointsList.Add(p2);
        }
        for (int i = 0; i < pointsList.Count; i++)
        {
            pointsList[i].SetState(i % 2 == 0);
            pointsList[i].transform.parent = pointsWrapper;
        }
    }


    void OnDestroy()
    {
        UserInformation.ResetDelegate();
    }
}
