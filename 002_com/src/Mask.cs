/*
 * Full-screen dimming layer: a 2000×2000 rectangle scaled by ScreenFit whose press handler returns
 * true every time, and whose alpha FadeInAnimation and FadeOutAnimation tween.
 */
using UnityEngine;

[RequireComponent(typeof(RGBARectangle))]
[RequireComponent(typeof(TouchableObject))]
public class Mask : MonoBehaviour {

	private TouchableObject _touch;
	private RGBARectangle _rec;

	public TouchableObject touchableObject{
		get{ return _touch;}
	}

	void Awake () {
	
		_rec = GetComponent<RGBARectangle>();
		_rec.meshWrapper.Color = new Color (0, 0, 0, 0.8f);
		_rec.SetSize (2000, 2000);
		gameObject.AddComponent<ScreenFit> ().enableScaleFit = true;
		_touch = GetComponent<TouchableObject> ();

		_touch.SetDownEvent ((w) => {
			return true;
		});

	}
	
	public void ResetAlpha(float a = 0){
		// Fetches the rectangle itself so the call works even before Awake has run.
		if (_rec == null) {
			_rec = GetComponent<RGBARectangle>();		
		}
		_rec.meshWrapper.Color = new Color (0, 0, 0, a);
	}

	public void FadeInAnimation(float t = 0.5f, float fromAlpha = 0, float toAlpha = 0.7f){
		gameObject.SetActive (true);
		// ignoretimescale keeps the fade running while Time.timeScale is 0.
		iTween.ValueTo (gameObject, iTween.Hash (
			"from", fromAlpha, 
			"to", toAlpha,
			"time", t,
			"easetype", iTween.EaseType.linear,
			"onupdate", "AlphaChangeAnimation",
			"ignoretimescale",true));
	}

	public void FadeOutAnimation(float time = 0.5f){
		// Always starts from 0.7 regardless of the current alpha, and leaves the object active at
		// alpha 0.
		iTween.ValueTo (gameObject, iTween.Hash ("from", 0.7f, 
		    "to", 0, 
		    "time", time, 
		    "easetype", iTween.EaseType.linear, 
		    "onupdate", "AlphaChangeAnimation",
		    "ignoretimescale",true));
	}

	void AlphaChangeAnimation(float t){
		// Fades use a dark grey tint, unlike the pure black set in Awake and ResetAlpha.
		_rec.meshWrapper.Color = new Color (0.1f, 0.1f, 0.1f, t);
	}


}
