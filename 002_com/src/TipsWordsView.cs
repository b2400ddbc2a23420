/*
 * Slides a warning banner in from above and back out. Show sets the text and color, tweens the
 * banner from y 300 down to 215, and queues a return to 300 that ends in OnHide. The _isAppear
 * flag turns calls made while the banner is out into text swaps only.
 */
using System.Collections;
using UnityEngine;

public class TipsWordsView : MonoBehaviour
{
    public NativeTextSprite warningText;

    private string _text;

    private static TipsWordsView _instance;

    private bool _isAppear;

    public static TipsWordsView GetInstance()
    {
        if (_instance == null)
        {
            _instance =
                ((GameObject) Instantiate(PrefabAssetManager.Load("Local/CommonUI/WarningText", typeof (GameObject), false))).GetComponent<TipsWordsView>();
        }
        return _instance;
    }

    public void Show(string text, TipsColor color = TipsColor.White)
    {
        if (_isAppear)
        {
            // While the banner is out, only the text changes; the color and timing stay those of
            // the first call.
            _instance.warningText.text = text;
        }
        else
        {
            _isAppear = true;
            _instance.gameObject.SetActive(true);
            transform.position = new Vector3(0f, 300f, -380f);
            SetTextColor(color);
            _instance.warningText.text = text;
            // Clears tweens left over from earlier shows before queuing the new entry and exit
            // pair.
            iTween.Stop(gameObject);
            iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(0f, 215f, -380f), "easetype", iTween.EaseType.easeOutQuart, "time", 0.4f));
            // The 2-second delay counts from this call, so after its 0.4-second entry the banner
            // rests at 215 for about 1.6 seconds.
            iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(0f, 300f, -380f), "delay", 2f, "easetype", iTween.EaseType.easeInQuart, "time", 0.4f, "oncomplete", "OnHide"));
        }
    }

    /// <summary>
    /// iTween calls this through "oncomplete" after the exit tween. The object stays active; only
    /// the flag resets.
    /// </summary>
    private void OnHide()
    {
        _isAppear = false;
    }

    private void SetTextColor(TipsColor color)
    {
        switch (color)
        {
            case TipsColor.Golden:
                warningText.textMesh.Color = new Color(1f, 0.7294118f, 0f, 1f);
                break;
            case TipsColor.Red:
                warningText.textMesh.Color = new Color(1f, 0f, 0f, 1f);
                break;
            case TipsColor.White:
                warningText.textMesh.Color = new Color(1f, 1f, 1f, 1f);
                break;
            // Any other value falls back to white.
            default:
                warningText.textMesh.Color = new Color(1f, 1f, 1f, 1f);
                break;
        }
    }

    /// <summary>
    /// Waits half a second, then fades over two seconds before deactivating the object.
    /// </summary>
    private IEnumerator FadeOut()
    {
        yield return new WaitForSeconds(0.5f);
        yield return StartCoroutine(AnimationForCoroutine.RectMeshFadeOut(transform, 2f, 1f, 0f));
        gameObject.SetActive(false);
    }
}
