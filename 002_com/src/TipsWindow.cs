/*
 * Shows one shared tip popup. GetInstance builds it from a prefab on first use, and the popup is
 * kept across scene loads. Show fills in the text, position and options, then the popup closes
 * after two seconds through SelfHide or through the static Hide. The static isShow flag tracks
 * whether a tip is up. A callback passed to Show runs only when the OK button is pressed.
 */
using UnityEngine;
using System.Collections;
using System;

public class TipsWindow : BaseMonoBehaviour
{
    public NativeTextSprite tips;

    public NativeTextSprite smallTips;

    public TouchableObject okButton;

    public TouchableObject mask;

    public GameObject bg;

    public GameObject arrow;

    public static bool isShow;

    private Action _callBack;

    private static TipsWindow _instance = null;

    private void Awake()
    {
        // Awake stores itself in _instance, so a copy already placed in a scene also becomes the
        // one GetInstance returns instead of a new prefab copy.
        _instance = this;
        GameObject.DontDestroyOnLoad(this);
        // Tapping the mask closes the tip without running the pending callback.
        mask.SetClickEvent((() =>
                                { Hide(); }));

        okButton.transform.Find("Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.CHECK_BUTTON;
        okButton.SetClickEvent((() =>
                                {
                                    Hide();
                                    // The callback is cleared after it runs, so a second OK press,
                                    // or a later Show without a callback, cannot fire it again.
                                    if (_callBack != null)
                                    {
                                        _callBack();
                                        _callBack = null;
                                    }
                                }));
    }

    private static Action _savedAction;

    public static TipsWindow GetInstance()
    {
        if (_instance == null)
        {
            // The popup is created lazily, and later calls reuse this copy, which Awake has also
            // stored in _instance.
            _instance = ((GameObject)Instantiate(PrefabAssetManager.Load("Local/CommonUI/TipsWindow", typeof(GameObject), false))).GetComponent<TipsWindow>();
        }
        return _instance;
    }

    public void Show(string text, Vector2 pos, bool needButton, Action callBack = null,float textScale = 0.9f,bool needHide =true)
    {
        isShow = true;
        SoundManager.GetInstance().Play("sound_tips", 1);
        _callBack = callBack;
        
        bg.SetActive(true);
        // The object is activated before StartCoroutine, because Unity cannot start a coroutine on
        // an inactive GameObject.
        GetInstance().gameObject.SetActive(true);
        StartCoroutine(AnimationForCoroutine.RectMeshFadeIn(bg.transform, 0.2f, 0f, 1f));
        // z is fixed at -310 whatever pos holds; pos only supplies x and y.
        GetInstance().gameObject.transform.position = new Vector3(pos.x, pos.y, -310f);
        _instance.tips.text = text;
        // The y scale is the negative of textScale, so 0.9 gives (0.9, -0.9, 1); SetTextScale
        // applies the same rule.
        tips.transform.localScale = new Vector3(textScale, -1f * textScale, 1f);

        // The total passed in grows as the scale shrinks: 215 / 0.9 is about 238.9, and 215 / 0.5
        // is 430.
        AnimationForCoroutine.GetPlusStringByTotal(_instance.tips, 215/textScale);

        
        // smallTips is hidden on every call; the two-text overload turns it back on after this
        // method returns.
        smallTips.gameObject.SetActive(false);
        
        okButton.gameObject.SetActive(needButton);
        SoundManager.GetInstance().Play("sound_tips", 1f);
        // With needHide false, the tip stays up until Hide or the OK button closes it.
        if(needHide)
        {          
          StartCoroutine(SelfHide());
        }
    }

    public void SetTextScale(float scale)
    {
        tips.transform.localScale = new Vector3(scale, -1f * scale, 1f);
    }

    /// <summary>
    /// Index 1 puts the arrow at (132, -59), 2 at (-132, -59), 3 at (-132, 59), and any other value
    /// at (132, 59). The signs of the x and y scale mirror the arrow to match each corner.
    /// </summary>
    public void SetArrowPosition(int index = 1)
    {
        
        if(index == 1)
        {
            arrow.transform.localPosition = new Vector3(132f,-59f,-1f);
            arrow.transform.localScale = new Vector3(-1f,-1f,1f);
        }
        else if(index == 2)
        {
            arrow.transform.localPosition = new Vector3(-132f, -59f, -1f);
            arrow.transform.localScale = new Vector3(1f, -1f, 1f);
        }
        else if(index == 3)
        {
            arrow.transform.localPosition = new Vector3(-132f, 59f, -1f);
            arrow.transform.localScale = new Vector3(1f, 1f, 1f);
        }
        else
        {
            arrow.transform.localPosition = new Vector3(132f, 59f, -1f);
            arrow.transform.localScale = new Vector3(-1f, 1f, 1f);
        }
    }
    

    public void Show(string text, string smallText, Vector2 pos, bool needButton, Action callBack = null)
    {
        // smallTips must be filled before calling Show, which hides it, and is shown again
        // afterwards. This overload always uses scale 0.9 and auto-hide.
        smallTips.text = smallText;
        AnimationForCoroutine.GetPlusStringByTotal(smallTips,250f);
        Show(text, pos, needButton, callBack);
        smallTips.gameObject.SetActive(true);
    }
    

    public IEnumerator SelfHide()
    {
        yield return new WaitForSeconds(2);
        // If the tip was hidden during the two-second wait, nothing more happens.
        if (gameObject.activeSelf)
        {
            StartCoroutine(AnimationForCoroutine.RectMeshFadeOut(bg.transform, 0.2f, 1f, 0f));
            yield return new WaitForSeconds(0.2f);
            gameObject.SetActive(false);
            isShow = false;
        }
    }

    public static void SetParent(Transform tran)
    {
        GetInstance().gameObject.transform.parent = tran;
    }

    public static void Hide()
    {
        // The popup is detached from any parent set by SetParent before it is deactivated.
        GetInstance().gameObject.transform.parent = null;
        GetInstance().gameObject.SetActive(false);
        isShow = false;
    }
}
