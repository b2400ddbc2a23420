/*
 * Confirmation popup for selling a gun. Show displays the coin and stone values, animates the
 * popup in and stores the callback. OK hides the popup and runs the callback, while close only
 * hides it. Each Show replaces the previous callback.
 */
using UnityEngine;

public class SaleGunView : MonoBehaviour {

	public NumberCreater coinsWorth;
	public NumberCreater stoneWorth;
	public TouchableObject closeButton;
	public TouchableObject okButton;
	public NativeTextSprite text;

	private System.Action _delegateOnOk;
	// Use this for initialization
	void Awake () {
		okButton.transform.Find("Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.OK_BUTTON;
		text.text = StaticData.textSettings.SALE_GUN;
		closeButton.SetClickEvent(()=> gameObject.SetActive(false));
		okButton.SetClickEvent(()=>{
			gameObject.SetActive(false);
			// The callback is not cleared, so it stays stored until the next Show.
			if(_delegateOnOk != null)
			{
				_delegateOnOk();
			}
		});
	}
	
	public void Show(int coins, int stones, System.Action callBack)
	{
		transform.position = new Vector3(0, 0, -300);
		coinsWorth.ShowValue(coins);
		stoneWorth.ShowValue(stones);
		gameObject.SetActive(true);
		StartCoroutine(AnimationForCoroutine.AnimationOnItweenScale(gameObject,0.8f,1f,0.5f));
		_delegateOnOk = callBack;
	}
}
