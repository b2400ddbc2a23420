/*
 * Singleton popup that shows a web page in a native web view. GetInstance loads the prefab on
 * first use and starts it hidden. ShowWebView sets the title, fades in a mask and slides the
 * window down. Only when that move completes does EndOfShow set the web view margins for the
 * screen and load the URL. Hide hides the web view and mask at once and slides the window up, and
 * EndOfHide then deactivates it. The static isActive flag is true from ShowWebView until
 * EndOfHide.
 */
using Kogarasi.WebView;
using UnityEngine;

public class NoticesWindow : MonoBehaviour
{
    private WebViewCallback _webviewCallback;
    private WebViewBehavior _webView;
    private BaseButton _close;
    private float _rateX;
    private float _rateY;
    private Mask _mask;
    private float _offsetY = -500;
    private string _url;
    public NativeTextSprite titleText;

    public static bool isActive;

    private static NoticesWindow _instance = null;
    public static NoticesWindow GetInstance()
    {
        if (_instance == null)
        {
            _instance =
                ((GameObject)
                    Instantiate(PrefabAssetManager.Load("Local/CommonUI/NoticesWindow", typeof(GameObject)))).
                    GetComponent<NoticesWindow>();
            _instance.gameObject.SetActive(false);
        }

        // Runs on every call, so it fetches the WebView component again and replaces the callback
        // object each time.
        _instance.InitWebView();

        return _instance;
    }

    private void Awake()
    {
        _instance = this;

        _close = transform.Find("Close").GetComponent<BaseButton>();
        _close.delegateUpEvent  = delegate
                                    {
                                        Hide();
                                    };

        _mask = transform.Find("Mask").GetComponent<Mask>();
        _mask.gameObject.SetActive(false);

        // Scales from an 854x480 reference layout to the screen. Fitting by height scales each
        // axis separately; otherwise both axes use the width ratio. On a 1708x960 screen both
        // rates are 2, so a margin of 71 becomes 142.
        if (Camera2D.instance.fitType == Camera2D.FitType.Height)
        {
            _rateX = Screen.width/854f;
            _rateY = Screen.height/480f;
        }
        else
        {
            _rateX = Screen.width/854f;
            _rateY = _rateX;
        }

        InitWebView();
    }

    private void InitWebView()
    {
        _webviewCallback = new WebViewCallback();
        _webView = transform.Find("WebView").GetComponent<WebViewBehavior>();
    }

    public void ShowWebView(string url, string title)
    {
        titleText.text = title;
        isActive = true;
        SoundManager.GetInstance().Play("title_button", 1.0f);
        gameObject.SetActive(true);
        _mask.gameObject.SetActive(true);
        _mask.FadeInAnimation(0.5f, 0, 0.7f);
        _url = url;

        // Starts at y 520, which is 500 above the resting y of 20, so the window drops into place.
        transform.position = new Vector3(-190, -_offsetY + 20, -430);
        // The web view stays hidden during this slide, and iTween calls EndOfShow by name when it
        // ends.
        iTween.MoveTo(gameObject, iTween.Hash("y", 20, "easetype", iTween.EaseType.easeOutBack,"time", 0.4f, "oncomplete", "EndOfShow"));
    }
    
    void EndOfShow()
    {
        if (_webView != null)
        {
            _webView.SetVisibility(true);
            // Margins are reference-layout values multiplied by the rates computed in Awake.
            _webView.SetMargins((int)(71 * _rateX), (int)(82 * _rateY), (int)(78 * _rateX), (int)(67 * _rateY));
    
            _webView.LoadURL(_url);
            _webView.setCallback(_webviewCallback);
        }
    }
    
    
    
    public void Hide()
    {
        _webView.SetVisibility(false);
        _mask.ResetAlpha(0);
        _mask.gameObject.SetActive(false);
        
        // Slides to y 520. EndOfHide runs only when this tween finishes, so isActive stays true
        // during the slide.
        iTween.MoveTo(gameObject, iTween.Hash("y", 520, "easetype", iTween.EaseType.easeInBack, "time", 0.4f, "oncomplete", "EndOfHide"));
    }

    private void EndOfHide()
    {
        gameObject.SetActive(false);
        isActive = false;     
    }
}

/// <summary>
/// Callback passed to the web view; it ignores every load notification.
/// </summary>
public class WebViewCallback : IWebViewCallback
{

    
    public void onLoadStart(string url)
    {
        
    }
    
    public void onLoadFinish(string url)
    {
    
    }
    
    public void onLoadFail(string url)
    {
       
    }
}
