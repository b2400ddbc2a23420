/*
 * Localizes a popup's texts in Awake, wires its buttons, then animates the popup in and out with
 * iTween. Show drops the panel from y 500 to 0 and blocks the back action. Hide slides it back up,
 * and iTween's oncomplete then calls EndOfHide by name, which restores the back action and
 * deactivates the object.
 */
using UnityEngine;

public class LikeWindowControl : MonoBehaviour {

	public TouchableObject rateButton;
	
	public TouchableObject laterButton;
	
	public TouchableObject noButton;
	
	private Mask _mask;

	public NativeTextSprite rateText;

	public NativeTextSprite title;

    public TouchableObject emailButton;

    public TouchableObject closeButton;
	
	// Use this for initialization
	void Awake () {
		title.text = StaticData.textSettings.LIKE_BUTTON;
		rateButton.transform.Find("Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.LIKE_BUTTON;
		laterButton.transform.Find("Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.LATER;
		noButton.transform.Find("Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.REMIND_ME;

        closeButton.SetClickEvent(delegate
        {
            Hide();
        });
		
		rateButton.SetClickEvent(delegate {
			SoundManager.GetInstance().Play ("common_click", 1);
			// Opens the separate LikeWindow without hiding this one.
			LikeWindow.GetInstance().Show();
		});
		
		laterButton.SetClickEvent(delegate {
			SoundManager.GetInstance().Play ("common_click", 1);
			this.Hide();
		});
		
		noButton.SetClickEvent(delegate {
            SoundManager.GetInstance().Play ("common_click", 1);
			// Declining sets haveLiked and saves at once; the later button changes no flag.
			PlayerPrefControler.haveLiked = 1;
			PlayerPrefControler.SavePrefs();
			this.Hide();
		});

        emailButton.SetClickEvent(delegate
        {
            StaticData.SendEmail();
        });

		rateText.text =  StaticData.textSettings.LIKE_TIPS;

		AnimationForCoroutine.GetPlusStringByTotal (this.rateText, 450);
	}
	
	public void Show()
	{
        GameGlobal.isBackEnable = false;
		gameObject.SetActive(true);
		// The mask is looked up by child name on the first Show and cached for later calls.
		if (_mask == null)
		{
			_mask = transform.Find("Mask").GetComponent<Mask>();
		}
		_mask.FadeInAnimation(0.5f, 0, 0.7f);
		this.transform.position = new Vector3(0, 500, -300);
		iTween.MoveTo(this.gameObject, iTween.Hash("y", 0, "easetype", iTween.EaseType.easeOutBack, "time", 0.4f, "oncomplete", "EndOfShow"));
		PlayerPrefControler.needLike = 0;
	}
	
	private void Hide() {
		iTween.MoveTo(this.gameObject, iTween.Hash("y", 500, "easetype", iTween.EaseType.easeInBack, "time", 0.4f, "oncomplete", "EndOfHide"));
	}
	
	/// <summary>
	/// Hide names this method in its oncomplete string, so renaming it leaves the popup active and
	/// the back action blocked.
	/// </summary>
	public void EndOfHide()
	{
        GameGlobal.isBackEnable = true;
		gameObject.SetActive(false);
	}
}
