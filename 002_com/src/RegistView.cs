/*
 * Runs a registration view. It sets a localized title and wires an optional OK button that plays a
 * sound, then either invokes delegateClickOk or, if no handler is set, hides this object. It
 * subscribes to two static user-info events in Awake and removes the same handlers in OnDestroy.
 * UserName reads and writes the input field directly, and ImageIndex is a plain stored integer.
 */
using UnityEngine;
using System;
public class RegistView : MonoBehaviour
{

    public TouchableObject okButton;

    public UITextInput userName;

    public NativeTextSprite titleText;

    public TouchableObject[] images;

    public System.Action delegateClickOk;

    int _selectedImage = 0;

    void Awake()
    {
        titleText.text = StaticData.textSettings.TITLE_LOGON;
        // okButton may be left unassigned, in which case no click handling is set up.
        if (okButton != null)
        {
            okButton.SetClickEvent(() =>
            {
                Debug.Log("register logon");
                SoundManager.GetInstance().Play("regist_button", 1);
                if (delegateClickOk != null)
                {
                    delegateClickOk();
                }
                else
                {
                   gameObject.SetActive(false);
                }              
            });
        }
        // These are static delegates, so they must be removed in OnDestroy. Otherwise they would
        // keep calling into a destroyed component.
        UserInfoListeners.delegateUserinfoChange += HadBindFacebook;
        UserInfoListeners.delegateUserLogoutFB += LogoutFacebook;
    }

    void OnDestroy()
    {
        UserInfoListeners.delegateUserinfoChange -= HadBindFacebook;
        UserInfoListeners.delegateUserLogoutFB -= LogoutFacebook;
    }

    void HadBindFacebook()
    {
    }

    void LogoutFacebook()
    {
        Debug.Log("show default view:  " + images.Length);
    }

    /// <summary>
    /// The text is passed through unchanged, without trimming or validation.
    /// </summary>
    public string UserName
    {
        get
        {
            return userName.text;
        }
        set
        {
            userName.text = value;
        }
    }

    /// <summary>
    /// Any value is accepted; no range is checked against images.Length.
    /// </summary>
    public int ImageIndex
    {
        get
        {
            return _selectedImage;
        }
        set
        {
            _selectedImage = value;
        }
    }


    void Update()
    {
    }
}
