/*
 * ON/OFF toggle for the notification preference held in UserInformation.receiveNotification. The
 * properties find the Point, Text and TouchObject children by name on first use and cache them.
 * Awake sets the label text and draws the current state. A tap passes the opposite value to
 * NetworkCenter.SetNotification, and the local flag and the switch change only in its completion
 * callback.
 */
using UnityEngine;

public class NotificationSwitch : MonoBehaviour {
    private BaseButton _point;

    /// <summary>
    /// Cached after the first lookup. If no child is named Point, GetComponent is called on null
    /// and throws.
    /// </summary>
    private BaseButton point
    {
        get
        {
            if (_point == null)
            {
                _point = transform.Find("Point").GetComponent<BaseButton>();
            }
            return _point;
        }
    }

    /// <summary>
    /// The label sits right when off and left when on, always on the opposite side from the knob.
    /// </summary>
    private Vector3 _offPosition = new Vector3(80, 16,-5);
    private Vector3 _onPosition = new Vector3(40, 16,-5);
    public GameObject onBottom;
    public GameObject offBottom;
    private NativeTextSprite _text;

    private NativeTextSprite text
    {
        get
        {
            if (_text == null)
            {
                _text = transform.Find("Text").GetComponent<NativeTextSprite>();
            }

            return _text;
        }
    }

    private TouchableObject _touchObj;
    private TouchableObject touchObj
    {
        get
        {
            if (_touchObj == null)
            {
               _touchObj = transform.Find("TouchObject").GetComponent<TouchableObject>();
            }
            return _touchObj;
        }
    }

    private void Awake()
    {
        transform.Find("notifi").GetComponent<NativeTextSprite>().text = StaticData.textSettings.NOTIFICATION_BUTTON;
        text.gameObject.SetActive(true);
        InitPoint();
    }

    void SetNotiState(bool isOn)
    {
        if (isOn)
        {
            point.transform.localPosition = new Vector3(94, 0, -3);
            touchObj.transform.localPosition = new Vector3(50, 0, -3);
            text.transform.localPosition = _onPosition;
            text.text = "ON";
            text.text = "I";

            // Exactly one of the two backgrounds is shown, matching the state.
            onBottom.SetActive(true);
            offBottom.SetActive(false);
        }
        else
        {
            point.transform.localPosition = new Vector3(34, 0, -3);
            touchObj.transform.localPosition = new Vector3(90, 0, -3);
            text.transform.localPosition = _offPosition;
            text.text = "OFF";
            text.text = "O";

            onBottom.SetActive(false);
            offBottom.SetActive(true);
        }
    }

    private void InitPoint()
    {
        // The initial state comes from the stored flag.
        SetNotiState(UserInformation.receiveNotification);
            
        // Registered once in Awake; each tap sends the opposite of the current flag.
        touchObj.SetClickEvent(obj =>
        {
            ChangeNoti();
        });
    }

    private void ChangeNoti()
    {
        Log.Warn("UserInformation.receiveNotification: " + UserInformation.receiveNotification);
        if (UserInformation.receiveNotification)
        {
            // The flag is unchanged until the callback arrives, so a second tap before then sends
            // the same request again.
            NetworkCenter.SetNotification(false, () =>
                                                     {
                                                         UserInformation.receiveNotification = false;
                                                         SetNotiState(false);
                                                     });
        }
        else
        {
            NetworkCenter.SetNotification(true, () =>
                                                    {
                                                        UserInformation.receiveNotification = true;
                                                        SetNotiState(true);
                                                    });
        }
    }
}
