/*
 * Builds a ticket shop panel of four cards once in Awake, then slides it in and out on demand.
 * Show places the panel off-screen above, fades in the mask, drops it to y 0 and registers Hide as
 * the back action. Hide reverses this. When the move finishes, iTween calls EndOfHide by name,
 * which clears the open-window flag and deactivates both the mask and the panel.
 */
using UnityEngine;

/// <summary>
/// 彈出购买门票界面
/// </summary>
public class BuyTicketsWindow : MonoBehaviour
{
    public GameObject item;
    public Mask mask;
    public TouchableObject colseButton;
    private NativeTextSprite _titleText;

    void Awake()
    {
        _titleText = transform.Find("Title").GetComponent<NativeTextSprite>();
        _titleText.text = StaticData.textSettings.TITLE_TICKETS;
        if (StaticData.language == SystemLanguage.German.ToString())
        {
            UtilsForTransform.SetLocalScaleX(_titleText.transform, 0.8f);
        }
        colseButton.SetClickEvent(delegate { Hide(); });
        // Card i uses row i of StaticData.ticketsItem (columns 0 and 1) and sits 165 units right
        // of the previous one, so x runs -260, -95, 70, 235.
        for (int i = 0; i < 4; i++)
        {
            TicketCard card = (Instantiate(item) as GameObject).GetComponent<TicketCard>();
            card.transform.parent = transform;
            card.transform.localPosition = new Vector3(-260 + 165 * i, -10, -1);
            card.InitialCard(StaticData.ticketsItem[i, 0], StaticData.ticketsItem[i, 1]);
        }
    }

    void Hide()
    {
        // The string "EndOfHide" is resolved by name, so renaming that method stops the panel from
        // ever deactivating.
        iTween.MoveTo(gameObject, iTween.Hash(
                                             "y", 500,
                                             "easetype", iTween.EaseType.easeInBack,
                                             "time", 0.4f,
                                             "oncomplete", "EndOfHide",
                                             "ignoretimescale", true));
        mask.FadeOutAnimation(0.5f);
    }

    void EndOfHide()
    {
        BackController.hasWindowOpen = false;
        mask.gameObject.SetActive(false);
        gameObject.SetActive(false);
    }

    public void Show()
    {
        SoundManager.GetInstance().Play("shop", 1.0f);
        BackController.hasWindowOpen = true;
        BackController.SetBackEvent(Hide);

        transform.position = new Vector3(0f, 500f, -190f);
        gameObject.SetActive(true);
        mask.FadeInAnimation(0.5f, 0f, 0.7f);
        iTween.MoveTo(gameObject, iTween.Hash(
                                     "y", 0,
                                     "easetype", iTween.EaseType.easeOutBack,
                                     "time", 0.4f,
                                     "ignoretimescale", true));
    }
}
