/*
 * Sets up a login-choice panel with a localized title and four buttons: Facebook, guest, Google
 * Plus and Amazon. Each button plays a click sound and then invokes its matching public delegate
 * if one has been assigned. The handlers read the delegates at click time, so owners can assign
 * them after Awake. The Amazon button is wired up but then deactivated, and Google Plus is left
 * active.
 */
using UnityEngine;

public class ChooseLogon : MonoBehaviour
{
    /// <summary>
    /// Do real fb login.
    /// </summary>
    public System.Action delegateFBLogon;

    /// <summary>
    /// Invoked from the Guest button, whose label comes from GUEST_BUTTON.
    /// </summary>
    public System.Action delegateGuest;

    public System.Action delegateGooglePlus;
    public System.Action delegateAmazon;

    NativeTextSprite _titleText;

    BaseButton _facebook;
    BaseButton _guest;
    BaseButton _googlePlus;
    BaseButton _amazon;

    void Awake()
    {
        _titleText = transform.Find("Text").GetComponent<NativeTextSprite>();

        string titleString = StaticData.textSettings.LOGIN_BIND_TEXT;

        _titleText.text = titleString;

        AnimationForCoroutine.GetPlusStringByTotal(_titleText, 600);

        _facebook = transform.Find("Facebook").GetComponent<BaseButton>();
        _facebook.delegateUpEvent = () =>
         {
             SoundManager.GetInstance().Play("button", 1);
             if (delegateFBLogon != null)
             {
                 delegateFBLogon();
             }
         };

        _guest = transform.Find("Guest").GetComponent<BaseButton>();
        _guest.transform.Find("Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.GUEST_BUTTON;
        _guest.delegateUpEvent = () =>
        {
            SoundManager.GetInstance().Play("button", 1);
            if (delegateGuest != null)
            {
                delegateGuest();
            }
        };

        _googlePlus = transform.Find("GooglePlus").GetComponent<BaseButton>();

        _googlePlus.delegateUpEvent = () =>
        {
            SoundManager.GetInstance().Play("button", 1);
            if (delegateGooglePlus != null)
            {
                delegateGooglePlus();
            }
        };

        _amazon = transform.Find("Amazon").GetComponent<BaseButton>();
        _amazon.delegateUpEvent = () =>
        {
            SoundManager.GetInstance().Play("button", 1);
            
            if (delegateAmazon != null)
            {
                delegateAmazon();
            }
        };

        // While the Amazon button is inactive, its handler cannot run, so delegateAmazon is never
        // raised from this panel.
        _amazon.gameObject.SetActive(false);
        _googlePlus.gameObject.SetActive(true);
    }
}
