/*
 * Runs the 30-day login bonus window. Awake builds a six-column grid of 30 RewardItem cells from
 * the bonus table, marks past days as collected and highlights today. Show registers Hide as the
 * back action, slides the window and a character in and fades in the mask. If today's bonus is
 * unclaimed, it plays that cell's collect animation and records the claim. Hide slides both out,
 * and iTween then calls EndOfHide, which clears the open-window flag, deactivates the panel and
 * calls MenuManager.ShowNotice.
 */
using feel;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LogonRewardView : MonoBehaviour
{
    public GameObject girl;

    public TextureRegion selectedTex;

    public NativeTextSprite dayText;

    public TouchableObject colseButton;

    public GameObject prefabRewards;

    public UIContainer listWrapper;

    private Mask _mask;

    private List<RewardItem> _rewardsList;

    private NativeTextSprite _title;

    private float _offsetY = 500f;

    private void Awake()
    {
        this._title = base.transform.Find("Title").GetComponent<NativeTextSprite>();
        this._title.text = StaticData.textSettings.TITLE_LOGIN_BONUS;
        this._title.transform.localScale = new Vector3(0.9f, 1f, 1f);
        this._rewardsList = new List<RewardItem>();
        this._mask = base.transform.Find("Mask").GetComponent<Mask>();
        this._mask.gameObject.SetActive(false);
        this.colseButton.SetClickEvent(delegate
        {
            this.Hide();
        });
        this.InitialRewards();
        // Starts at y 520, the same spot Show resets to before sliding the window down to 0.
        base.gameObject.transform.position = new Vector3(0f, 520f, -405f);
    }

    private void InitialRewards()
    {
        // Integer division finds the row holding the current day, so the grid shifts up one
        // 120-unit row per six days. Day 13 gives (12 / 6) * 120 = 240, and the shift is capped at
        // 270.
        float gridShift = (UserInformation.logonDay - 1) / 6 * 120;
        if (gridShift > 270f)
        {
            gridShift = 270f;
        }
        for (int i = 0; i < 30; i++)
        {
            GameObject gameObject = UnityEngine.Object.Instantiate(this.prefabRewards) as GameObject;
            gameObject.transform.parent = this.listWrapper.transform;
            // Cells sit 110 apart across six columns starting at -280, and 120 apart down the
            // rows. gridShift moves the whole grid.
            gameObject.transform.localPosition = new Vector3(-280 + 110 * (i % 6), 100 - 120 * (i / 6) + gridShift, 10f);
            this.listWrapper.AddItem(gameObject);
            RewardItem component = gameObject.GetComponent<RewardItem>();
            this._rewardsList.Add(component);
            // Bonus keys count from one within blocks of 30 per logonLevel, so level 1, day 5
            // reads key 35.
            int bonusKey = UserInformation.logonLevel * 30 + i + 1;
            component.Initial(GamingStaticData.logonBonus[bonusKey], i + 1);
            // Every day up to and including logonDay starts as collected, today included. Today's
            // cell also gets the selected background.
            if (i < UserInformation.logonDay)
            {
                component.SetState(true);
            }
            if (i == UserInformation.logonDay - 1)
            {
                component.SetBottomTex(this.selectedTex);
            }
        }
        this.dayText.text = UserInformation.logonDay.ToString() + " / 30";
    }

    private IEnumerator ShowReward()
    {
        // The 0.7 second wait lets the slide-in and mask fade start first. hasGetBonus stops the
        // claim from replaying on later opens, and a logonDay outside 1 to 30 is only logged.
        yield return new WaitForSeconds(0.7f);
        if (!UserInformation.hasGetBonus)
        {
            if (UserInformation.logonDay <= 0 || UserInformation.logonDay > 30) {
                Debug.LogError("Login Day Wrong!" + UserInformation.logonDay);
            }
            else {
                yield return base.StartCoroutine(this._rewardsList[UserInformation.logonDay - 1].GetAnimation());
                SoundManager.GetInstance().Play("pay", 1f);
                UserInformation.hasGetBonus = true;
            }
        }
    }

    private void Hide()
    {
        iTween.MoveTo(this.girl, iTween.Hash(new object[] { "y", -400, "easetype", iTween.EaseType.easeInCirc, "time", 0.4f }));
        // Both tweens take 0.4 seconds, but only the window's tween carries the EndOfHide
        // callback.
        iTween.MoveTo(base.gameObject, iTween.Hash(new object[] { "y", 500, "easetype", iTween.EaseType.easeInBack, "time", 0.4f, "oncomplete", "EndOfHide" }));
        this._mask.FadeOutAnimation(0.5f);
    }

    private void EndOfHide()
    {
        BackController.hasWindowOpen = false;
        this._mask.gameObject.SetActive(false);
        base.gameObject.SetActive(false);
        MenuManager.ShowNotice();
    }

    public void Show()
    {
        BackController.hasWindowOpen = true;
        BackController.SetBackEvent(new Action(this.Hide));
        base.gameObject.SetActive(true);
        // Hidden here so ShowGirl can reveal it 0.2 seconds later below the screen and slide it up
        // to y -130.
        this.girl.SetActive(false);
        base.gameObject.transform.position = new Vector3(0f, 520f, -405f);
        SoundManager.GetInstance().Play("shop", 1f);
        this._mask.FadeInAnimation(0.5f, 0f, 0.7f);
        iTween.MoveTo(base.gameObject, iTween.Hash(new object[] { "y", 0, "easetype", iTween.EaseType.easeOutBack, "time", 0.4f }));
        base.StartCoroutine(this.ShowGirl());
        base.StartCoroutine(this.ShowReward());
    }

    private IEnumerator ShowGirl()
    {
        yield return new WaitForSeconds(0.2f);
        this.girl.SetActive(true);
        this.girl.transform.position = new Vector3(-350f, -350f, -420f);
        iTween.MoveTo(this.girl, iTween.Hash(new object[] { "y", -130, "easetype", iTween.EaseType.easeOutBack, "time", 0.4f }));
    }
}
