/*
 * Localizes the rating popup, wires its four buttons and animates it with iTween. Show drops it
 * from y 500 to 0, blocks the back action and clears needRated. Hide slides it back up, and
 * iTween's oncomplete then calls EndOfHide to restore the back action and deactivate it.
 */
using UnityEngine;

public class RateWindowControler : MonoBehaviour {

	public TouchableObject rateButton;
	
	public TouchableObject laterButton;
	
	public TouchableObject noButton;
	
	private Mask _mask;

	public NativeTextSprite rateText;

	public NativeTextSprite title;

    public TouchableObject emailButton;
	
	// Use this for initialization
	void Awake () {
		title.text	= StaticData.textSettings.RATE_FOR_US;
		// Sets the title's local x scale to 0.8, narrowing it.
		UtilsForTransform.SetLocalScaleX(this.title.transform, 0.8f);
		rateButton.transform.Find("Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.RATE_NOW;
		laterButton.transform.Find("Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.LATER;
		noButton.transform.Find("Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.REMIND_ME;
		
		rateButton.SetClickEvent(delegate {			
            SoundManager.GetInstance().Play("common_click", 1);
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.lantevan.zew");

			
			// Rating and declining both set haveRated and save immediately; the later button
			// changes no flag.
			PlayerPrefControler.haveRated = 1;
			
			PlayerPrefControler.SavePrefs();
			
			this.Hide();
		});
		
		laterButton.SetClickEvent(delegate {
            SoundManager.GetInstance().Play("common_click", 1);
			this.Hide();
		});
		
		noButton.SetClickEvent(delegate {
            SoundManager.GetInstance().Play("common_click", 1);
			PlayerPrefControler.haveRated = 1;
			
			PlayerPrefControler.SavePrefs();
			
			this.Hide();
		});

        emailButton.SetClickEvent(delegate ()
        {
            StaticData.SendEmail();
        });

		rateText.text =  StaticData.textSettings.RATE_WINDOW_TEXT;

		AnimationForCoroutine.GetPlusStringByTotal (this.rateText, 450);
	}
	
	public void Show()
	{
        GameGlobal.isBackEnable = false;
		gameObject.SetActive(true);
		if (_mask == null)
		{
			// The mask is found by child name once and cached for later Shows.
			_mask = transform.Find("Mask").GetComponent<Mask>();
		}
		_mask.FadeInAnimation(0.5f, 0, 0.7f);
		this.transform.position = new Vector3(0, 500, -300);
		iTween.MoveTo(this.gameObject, iTween.Hash("y", 0, "easetype", iTween.EaseType.easeOutBack, "time", 0.4f, "oncomplete", "EndOfShow"));
		PlayerPrefControler.needRated = 0;
	}
	
	private void Hide() {
		iTween.MoveTo(this.gameObject, iTween.Hash("y", 500, "easetype", iTween.EaseType.easeInBack, "time", 0.4f, "oncomplete", "EndOfHide"));
	}
	
	/// <summary>
	/// Keep this name, since Hide refers to it by string.
	/// </summary>
	public void EndOfHide()
	{
        GameGlobal.isBackEnable = true;
		gameObject.SetActive(false);
	}
}
