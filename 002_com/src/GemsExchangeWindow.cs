/*
 * Shows a reusable popup that prices a shortfall of coins, crystals and up to four materials in
 * gems and lets the player pay or cancel. InitialResource converts each shown resource to a gem
 * value, sums them and rounds up into _amount. Show plays a sound, sets the text, runs an elastic
 * scale-in and stores the OK and end-of-animation callbacks. The gems button compares the player's
 * diamonds with _amount, so InitialResource must run before the player can press it.
 */
using System;
using UnityEngine;
using System.Text.RegularExpressions;

public class GemsExchangeWindow : MonoBehaviour {

	public NativeTextSprite[] materialsText = new NativeTextSprite[4];
	public Sprite[] materialsImage = new Sprite[4];
	public MaterialManager materialManager;

	public TouchableObject gemsButton;
	public NativeTextSprite gemsText;

	public NativeTextSprite words;

	public GameObject coinsIcon;
	public GameObject crystalIcon;
	public NativeTextSprite coinsText;
	public NativeTextSprite crystalText;

	public TouchableObject cancelButton;

	private static GemsExchangeWindow _instance;

	private Action _eventOnOk;

    private int _amount;

    public static bool isActive = false;

	private Action _eventOnShowEnd;

	void Awake() {

		// Registering here lets GetInstance return this copy, and DontDestroyOnLoad keeps it
		// across scene loads.
		_instance = this;

		DontDestroyOnLoad(gameObject);
		transform.position = new Vector3(0,0,-350);
		gemsButton.SetClickEvent(()=>{
			Hide();
            // If diamonds are short, the gem store opens with no callback and the stored OK
            // callback is dropped without running.
            if (UserInformation.diamond < _amount ) {
				GemsWindowView.GetInstance().Show(null);
			}else if (_eventOnOk!=null) {
				_eventOnOk();
                DataAnalysis.BuyResources(_amount.ToString());
			}
			// Clearing the callback after either branch keeps a later Show without a callback from
			// rerunning an old one.
			ResetCallBack();
		});
        cancelButton.SetClickEvent(() => {
			Hide();
			ResetCallBack();
		});

	}


	public static GemsExchangeWindow GetInstance() {
		if (_instance == null) {
            // Only runs when no copy exists yet; the new object's Awake also assigns _instance.
            _instance = (Instantiate(PrefabAssetManager.Load("Local/CommonUI/NotEnoughWindow", typeof(GameObject), false)) as GameObject).GetComponent<GemsExchangeWindow>();
		}
		return _instance;
	}


	public void Show(string text, Action delegateOnOK = null,Action eventOnEnd = null) {
		isActive = true;

		SoundManager.GetInstance().Play("sound_tips", 1);
		GetInstance().gameObject.SetActive(true);

		transform.localScale = new Vector3(1,1,1);

		words.text = StaticData.textSettings.EXCHANGE_TEXT;


        AnimationForCoroutine.GetPlusStringByTotal(words, 400f);

        int line = Regex.Matches(words.text, "\n").Count*15;

		_eventOnShowEnd = eventOnEnd;
		ShowScaleAnimation(0.8f,1,0.5f);
		words.text = words.text;
		_eventOnOk = delegateOnOK;
	}


	private void ShowScaleAnimation(float fromScale,float toScale, float time = 1f) {
		gameObject.SetActive(true);

		transform.localScale = new Vector3(fromScale,fromScale,1);
		transform.localScale = new Vector3(0.7f,0.7f,1);
		// When the tween ends, iTween sends OnShowEnd to this object; ignoretimescale lets the
		// animation play while the game is paused.
		iTween.ScaleTo(gameObject,iTween.Hash("scale",new Vector3(toScale,toScale,1), 
			"time", time,"easetype",iTween.EaseType.easeOutElastic
			,"ignoretimescale",true
			,"oncomplete","OnShowEnd"
            , "oncompletetarget", gameObject
			));

	}

	void OnShowEnd() {
		// The end callback runs once and is then cleared.
		if (_eventOnShowEnd!=null) {
			_eventOnShowEnd();
			_eventOnShowEnd = null;
		}
	}

	void GetGemsAmount() {

        for (int i = 0; i < 4; i++) {
            materialsImage[i].gameObject.SetActive(false);
        }
	}


	public void InitialResource(int coins, int stone, int[] ids = null,int[] amounts = null) {
		float fullAmount = 0;
		if (coins > 0) {
			coinsIcon.SetActive(true);
			coinsText.text = coins.ToString();
            // Coins and crystals each go through GetDiamondExchange with their own fixed id.
            fullAmount += ConstantData.GetDiamondExchange(9001, coins);
		} else {
			coinsIcon.SetActive(false);
		}
		if (stone > 0) {
			crystalIcon.SetActive(true);
			crystalText.text = stone.ToString();
            fullAmount += ConstantData.GetDiamondExchange(9003, stone);
		} else {
			crystalIcon.SetActive(false);
		}
        for (int i = 0; i < 4; i++) {
            materialsImage[i].gameObject.SetActive(false);
        }
		if (ids!=null) {
			// index packs visible slots to the front: amounts {0,5,0,2} fill slots 0 and 1. When
			// ids is given, amounts must also hold at least four entries.
			int index = 0;
			for (int i = 0; i<4; i++) {
				if (amounts[i] > 0) {
					fullAmount += ConstantData.GetDiamondExchange(ids[i], amounts[i]);
					materialsImage[index].gameObject.SetActive(true);
					materialsText[index].text = amounts[i].ToString();
					materialsImage[index].SetImageRegion(materialManager.GetNormalMaterialById(ids[i]).image);
					index++;
				}
			}
		}
        // Rounds partial gems up, so a total of 12.2 costs 13.
        _amount = Mathf.CeilToInt(fullAmount);
        gemsText.text = _amount.ToString();
	}

	void ResetCallBack() {
		_eventOnOk = null;
	}

	public void Hide() {
		isActive = false;
		GetInstance().gameObject.SetActive(false);
	}


}
