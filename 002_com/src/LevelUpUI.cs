/*
 * Shows the level-up popup. Awake fills in the localized labels and sets the OK button to hide the
 * popup and run the stored callback. The LevelUpAnimation coroutine is the entry point and must be
 * started with StartCoroutine. It stores the callback and fills the stats from UserInformation. It
 * then slides the panel in from y=500, flashes the congratulations text, and plays a sound, a
 * shake and a particle burst. Only after that does it open tutorial 4 and show the OK button.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class LevelUpUI : MonoBehaviour {

	public GameObject gratsText;
	public ParticleSystem levelUpLight;
	public GameObject background;
	public GameObject userImage;

	public NativeTextSprite increaseText;
	public NativeTextSprite increaseText2;
	public NativeTextSprite increaseText3;


	public NativeTextSprite wpFullText;
	public NativeTextSprite levelText;
	public NativeTextSprite wpValue;
	public NativeTextSprite hpValue;
	public NativeTextSprite rpValue;
	public NativeTextSprite coinsText;
	public TouchableObject closeButton;

	private Action _eventOnOk;

	private void Awake() {
        transform.Find("Bg/WP").GetComponent<NativeTextSprite>().text = StaticData.textSettings.WAR_POINTS;
        transform.Find("Bg/HP").GetComponent<NativeTextSprite>().text = StaticData.textSettings.HEALTH_POINTS;
        transform.Find("Bg/RP").GetComponent<NativeTextSprite>().text = StaticData.textSettings.REFUEL_POINTS;
        increaseText.text = StaticData.textSettings.INCREASE_TO;
        increaseText2.text = StaticData.textSettings.INCREASE_TO;
        increaseText3.text = StaticData.textSettings.INCREASE_TO;
        wpFullText.text = StaticData.textSettings.WARPOINT_FILLED_UP;
		closeButton.transform.Find("Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.OK_BUTTON;

		closeButton.SetClickEvent(() => {
			gameObject.SetActive(false);
			if(_eventOnOk != null)
			{
				_eventOnOk();
			}
		});
	}

	/// <summary>
	/// Opens big tutorial 4 as the commander with an empty completion action.
	/// </summary>
	private void ShowTutorial()
    {
        TutorialsControler.ShowBigTutorial(4,PersonType.COMMANDER,()=>{},true);
	}

	private void InitialLevelUpUI(int coinsAmount) {
		gameObject.transform.position = new Vector3(0,0,-250);

		// The OK button stays hidden until the animation ends, so the callback cannot fire early.
		closeButton.gameObject.SetActive(false);
		wpValue.text = UserInformation.fullWP.ToString();
		rpValue.text = UserInformation.refulePoint.ToString();
		hpValue.text = UserInformation.hitPoint.ToString();
		coinsText.text = coinsAmount.ToString();
		levelText.text = "Lv. "+UserInformation.level.ToString();

		// Starts the panel off-screen at y=500; LevelUpAnimation then tweens it to y=0.
		Utils.SetPosition(background,new Vector2(0,500));
		gratsText.SetActive(false);
		levelUpLight.gameObject.SetActive(false);
		background.SetActive(true);
		gameObject.SetActive(true);

        gameObject.GetComponent<Mask>().FadeInAnimation(0.5f, 0, 0.7f);
        GameGlobal.SetTimeScale(true);
	}

	public IEnumerator LevelUpAnimation(int coinsAmount, Action callBack = null) {
		_eventOnOk = callBack;
		InitialLevelUpUI(coinsAmount);

		iTween.MoveTo(background,iTween.Hash("y",0, "time",0.5f, "easetype",iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds(0.5f);
		yield return StartCoroutine(AnimationForCoroutine.StarFlashIn(gratsText.gameObject,2,0.3f));
		SoundManager.GetInstance().Play("level_up", 1f);
        iTween.ShakePosition(gameObject, new Vector3(0, 10, 0), 0.3f);
		levelUpLight.gameObject.SetActive(true);
		levelUpLight.Play();
		// Leaves the particle burst running for 0.75 seconds before hiding it.
		yield return new WaitForSeconds(0.75f);
		levelUpLight.gameObject.SetActive(false);

        ShowTutorial();
		closeButton.gameObject.SetActive(true);
	}

	/// <summary>
	/// t scales the panel's height and sets the alpha of every child RectMesh; t=0.5 gives half
	/// height at half opacity.
	/// </summary>
	void OnRewardsAppear(float t) {
		background.transform.localScale = new Vector3(1, t, 1);

		RectMesh[] rectMesh = background.transform.GetComponentsInChildren<RectMesh>();
		foreach(RectMesh mesh in rectMesh)
		{
			mesh.Color = new Color(1, 1, 1, t);
		}

	}
}
