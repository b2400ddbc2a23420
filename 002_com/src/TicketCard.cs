/*
 * Shows one ticket bundle offer and sells it for diamonds. InitialCard stores the amount and price
 * and fills the labels, and the click handler set in Awake reads those stored values.
 */
using UnityEngine;
using com.lantevan.shop;

public class TicketCard : MonoBehaviour
{
    public Sprite icon;
    public NativeTextSprite number;
    public NativeTextSprite priceText;
    public TouchableObject bg;

    private int _amount;
    private int _price;

    private void Awake()
    {
        bg.SetClickEvent(delegate
        {
            if (CommonUIControler.CheckDiamonds(_price))
            {
                ConfirmWindow.GetInstance().InitialWindow(StaticData.textSettings.BUY_TIPS, delegate
                {
                    NetworkCenter.BuyTickets(_amount, delegate
                    {
                        RewardWindowView.GetInstance().ShowReward(9005, _amount, delegate
                        {
                            // Tickets and diamonds change locally only inside the reward window's
                            // callback, after the server reply.
                            UserInformation.tickets += _amount;
                            UserInformation.diamond -= _price;
                        });
                    });
                }, null, null, false);
            }
        });
    }

    public void InitialCard(int amount, int price)
    {
        icon.SetImageRegion(StaticData.GetTicketImage(amount));
        _amount = amount;
        _price = price;
        number.text = amount.ToString();
        priceText.text = price.ToString();
    }
}
