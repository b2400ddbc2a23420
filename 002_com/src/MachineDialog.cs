/*
 * Animated dialog: Appear fades in an optional Mask, activates the object and swings two arm
 * transforms open through four delayed iTween stages, and OK or Cancel folds them back and
 * deactivates it. Each stage callback rebuilds the arm angles from the tweened value.
 */
using UnityEngine;

public class MachineDialog : CommonDialog {

	public Transform arm1;
	public Transform arm2;
	public bool isRight;

	Mask _mask;

	int _flag;

	void Awake(){
		if (GetComponent<Mask>() != null) {
			_mask = GetComponent<Mask>();		
		}

		// _flag multiplies every Euler vector, so isRight negates all Z angles and mirrors the
		// motion.
		_flag = isRight ? -1 : 1;
		// Both the cancel and OK events close the dialog through the same fold-back animation.
		eventOnCancel += () => {
			Disappear();
		};

		eventOnOk += () => {
			Disappear();
		};
	}
	public void Appear(GameObject content){
		if (GetComponent<Mask> () != null) {
			_mask = GetComponent<Mask>();
			_mask.FadeInAnimation();
		}

		gameObject.SetActive (true);
		arm1.rotation = Quaternion.Euler (_flag * new Vector3 (0, 0, -90f));
		arm2.localRotation = Quaternion.Euler (_flag * new Vector3 (0, 0, -90));


		iTween.ValueTo (gameObject, iTween.Hash ("from", 0, "to", 1, 
		    "time", 0.2f, 
		    "delay", 0.1f,
		    "easetype", iTween.EaseType.easeInCubic,
		    "onupdate", "OnAppearAnimationOne"));

		iTween.ValueTo (gameObject, iTween.Hash ("from", 0, "to", 1, 
		    "time", 0.2f, 
		    "delay", 0.3f,
		    "easetype", iTween.EaseType.easeOutBack,
		    "onupdate", "OnAppearAnimationTwo"));

		// Stages three and four share OnAppearAnimationTree: 1→-1 then -1→0 drives arm1 from 2 to
		// -2 and back to 0 degrees, a small wobble after it opens.
		iTween.ValueTo (gameObject, iTween.Hash ("from", 1, "to", -1f, 
		    "time", 0.1f, 
		    "delay", 0.5f,
		    "easetype", iTween.EaseType.easeOutBack,
		    "onupdate", "OnAppearAnimationTree"));

		iTween.ValueTo (gameObject, iTween.Hash ("from", -1f, "to", 0, 
		    "time", 0.1f, 
		    "delay", 0.6f,
		    "easetype", iTween.EaseType.easeOutBack,
		    "onupdate", "OnAppearAnimationTree"));
	}

	void Disappear(){
		if (_mask != null) {
			_mask.FadeOutAnimation();
		}

		// Tweening 1→0 turns both arms from 0 back to -90 degrees, and OnDisappearAnimationEnd
		// then deactivates the object.
		iTween.ValueTo (gameObject, iTween.Hash ("from", 1, "to", 0, 
		    "time", 0.5f, 
		    "easetype", iTween.EaseType.easeOutQuad,
		    "onupdate", "OnDisappearAnimation" ,
		    "oncomplete","OnDisappearAnimationEnd"));
	}

	void OnDisappearAnimationEnd(){
		gameObject.SetActive (false);
	}

	void OnAppearAnimationOne(float t){
		arm1.rotation = Quaternion.Euler (_flag * new Vector3 (0, 0, -90 + 45 * t));
		arm2.localRotation = Quaternion.Euler (_flag * new Vector3 (0, 0, -90 + 10 * t));
	}

	void OnAppearAnimationTwo(float t){
		arm1.rotation = Quaternion.Euler (_flag * new Vector3 (0, 0, -45 + 47 * t));
		arm2.localRotation = Quaternion.Euler (_flag * new Vector3 (0, 0, -80 + 80 * t));
	}

	void OnDisappearAnimation(float t){
		arm1.rotation = Quaternion.Euler (_flag * new Vector3 (0, 0, -90 + 90 * t));
		arm2.localRotation = Quaternion.Euler (_flag * new Vector3 (0, 0, -90 + 90 * t));
	}

	void OnAppearAnimationTree(float t){
		arm1.rotation = Quaternion.Euler (_flag * new Vector3 (0, 0, 2 * t));
	}
}
