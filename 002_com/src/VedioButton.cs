/*
 * Floating button that plays a video ad. A tap calls ShowVideo, which tries VunglePlugin first,
 * then ADCAdManager, and shows a tip when neither has a video. While active, a coroutine checks
 * availability every second and greys the button out when nothing is ready, and Update bobs it up
 * and down.
 */
using System.Collections;
using Kogarasi.WebView;
using UnityEngine;
using com.lantevan.offerwall;

public class VedioButton : BaseMonoBehaviour
{
    private GameObject _loadingCircle;
    private float _deltaY = 15;
    private int _flag = -1;

	void Awake ()
    {
	    touchableObject.SetClickEvent(() =>
	                                {
			                            ShowVideo();
    	                            });
    }

    public static void ShowVideo()
    {
       if (VunglePlugin.isVideoAvailable())
        {
            VungleControl.Show();
            // Completion is reported right after Show is called, not from a callback when the
            // video ends.
            NetworkCenter.WatchVideoComplete(VideoType.Vungle);
        }
        else if (ADCAdManager.VedioIsAvailable())
        {
            ADCAdManager.ShowVedio();
            NetworkCenter.WatchVideoComplete(VideoType.Adcoloy);
        }
        else
        {
            TextTips.GetInstance().Show(StaticData.textSettings.VIDEO_TIPS, false);
        }
    }

    void OnEnable()
    {
        // Started by name, so StopCoroutine with the same string can end it; deactivating the
        // object also ends it.
        StartCoroutine("CheckVedioAvailable");
    }

    IEnumerator CheckVedioAvailable()
    {
        while (true)
        {
            if (VunglePlugin.isVideoAvailable() || ADCAdManager.VedioIsAvailable())
            {
                ShaderAssetManager.ChangeSpriteShader(sprite, "UnlitTransparentVertexColor");
            }
            else
            {
                ShaderAssetManager.ChangeSpriteShader(sprite, "GreyScale");
            }
            
            yield return new WaitForSeconds(1);
        }
    }

    void Update()
    {
        // _deltaY bounces between about 6 and 19 at 14 units per second. The button's y follows as
        // -90 + _deltaY, roughly -84 to -71, at a fixed x of 270.
        if (_deltaY > 19)
        {
            _flag = -1;
        }
        else if (_deltaY < 6)
        {
            _flag = 1;
        }
        _deltaY += 7*2*_flag*Time.deltaTime;
        transform.localPosition = new Vector3(270, -90+_deltaY, 0);
    }
}
