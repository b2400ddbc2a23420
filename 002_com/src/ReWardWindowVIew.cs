/*
 * Shows one reward in a singleton popup. GetInstance loads the prefab the first time it is needed,
 * and Awake registers the instance and keeps it across scene loads. ShowReward picks an image by
 * reward id range, sets the name text and plays a fade, scale and flash animation. The OK button
 * calls Hide, which closes the popup and runs the stored callback once. The static isActive flag
 * reports whether a reward is on screen.
 */
using System.Collections;
using com.lantevan.shop;
using UnityEngine;

public class RewardWindowView : MonoBehaviour {

	public NativeTextSprite titleText;
	public TitleObject[] title = new TitleObject[4];
	public GameObject bottomLight;
	public Sprite image;
	public NativeTextSprite description;
	public TouchableObject okButton;

	private Mask _mask;
	private System.Action _eventOnOk;
	private int _angle;

	public static bool isActive;

	// Use this for initialization
	private void Awake () {
		transform.position = new Vector3(0, 0, -415);
		_mask = transform.Find("Mask").GetComponent<Mask>();
		_mask.gameObject.SetActive(false);
		okButton.SetClickEvent(()=>{
			Hide();
		});
		// Any instance that wakes, including one already placed in a scene, becomes the singleton.
		_instance = this;
		DontDestroyOnLoad(gameObject);
	}

	private static RewardWindowView _instance = null;
	public static RewardWindowView GetInstance()
	{
		if(_instance == null)
		{
			GameObject obj = PrefabAssetManager.Load("Local/CommonUI/RewardWindow",
			                                         typeof (GameObject), false) as GameObject;
			
			_instance = (Instantiate(obj)as GameObject).GetComponent<RewardWindowView>();
		}
		return _instance;
	}

	// 1 : gacha, 2 : reward, others : login bonus
    public void SetTitleImage(int index)
	{
		if(index == 1)
		{
			titleText.text = StaticData.textSettings.TITLE_GACHA_GOT;
			return;
		}
		if(index == 2)
		{
			titleText.text = StaticData.textSettings.TITLE_REWARD_GOT;
			return;
		}
		titleText.text = StaticData.textSettings.TITLE_LOGIN_BONUS;
	}
	
	// 1xxx: guns, 3xxx: key materials, 9001: coins, 9002: diamonds, 9003: upgrade stones, 9005: tickets, 6xxx: titles
    public void ShowReward(Commodity commodity, System.Action callBack = null)
    {
    	if(commodity == null)
    	{
    		return;
    	}
    	ShowReward(commodity.SubId, commodity.Amount, callBack);
    }

    public void ShowReward(int rewardID, int rewardAmount, System.Action callBack = null)
    {
    	isActive = true;
    	SetTitleImage(2);
		_eventOnOk = callBack;

		// The coin image for 1000 is the default when no branch matches the id.
		TextureRegion t = StaticData.GetCoinImage(1000);
		// Ranges use integer division, so 1203/1000 is 1 and picks a gun, and 3015 picks a key
		// material. Exact codes 9001 to 9005 are tested before the 6xxx titles.
		if(rewardID / 1000 == 1){
			GunTextureData gunData = StaticData.GetGunData(rewardID);
			t = gunData.texturesShow[0];
		}else if(rewardID / 1000 == 3){
			t = StaticData.GetKeyMaterialImage(rewardID);
		}else if(rewardID == 9001)
			{
				t = StaticData.GetCoinImage(rewardAmount);
			}else if(rewardID == 9002)
			{
				t = StaticData.GetDiamondImage(rewardAmount) ;
			}else if(rewardID == 9003)
			{
				t = StaticData.GetUpgradeStoneImage(rewardAmount);
			}else if(rewardID == 9005)
			{
				t = StaticData.GetTicketImage(rewardAmount);
			}else if(rewardID / 1000 == 6)
			{
				// Only the last digit picks the title; for example, 6003%10 - 1 gives title[2].
				t = title[rewardID%10 - 1].Image;
				// A title the player already owns shows nothing. Hide clears isActive and runs the
				// callback.
				if(UserInformation.CheckHasTitle(rewardID))
				{
					Hide();
					return;
				}
			}

		gameObject.SetActive(true);
		description.text = ShopData.GetNameById(rewardID, rewardAmount);
		image.SetImageRegion(t);
		AnimationForCoroutine.GetPlusStringByTotal(description, 400f);
		_mask.FadeInAnimation(0.5f, 0, 0.7f);
		gameObject.transform.localScale = new Vector3(0.8f, 0.8f,1f);
		StartCoroutine(PlayAnimation());
    }
	
    private IEnumerator PlayAnimation(){
    	// The scale animation runs alongside the awaited star flash. After that the sound plays
    	// and the particle light shows for 0.75 seconds.
    	StartCoroutine(AnimationForCoroutine.AnimationOnItweenScale(gameObject, 0.5f, 1f, 1f)) ;
		yield return StartCoroutine(AnimationForCoroutine.StarFlashIn(titleText.gameObject, 3));

		SoundManager.GetInstance().Play("level_up");

		bottomLight.SetActive(true);
		bottomLight.particleSystem.Play();

		yield return new WaitForSeconds(0.75f);
		bottomLight.SetActive(false);
    }	

	public void Hide()
	{
		isActive = false;
		_mask.gameObject.SetActive(false);
		gameObject.SetActive(false);
		// The callback is cleared before it runs, so it fires once per ShowReward and a ShowReward
		// that it calls keeps its own.
		System.Action eventOnOk = _eventOnOk;
		_eventOnOk = null;
		if(eventOnOk != null)
		{
			eventOnOk();
		}
	}
}
