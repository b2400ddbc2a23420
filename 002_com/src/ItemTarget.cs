/*
 * Renders the text, progress bar and action buttons of one daily-task card and handles claiming
 * its reward. Init localizes the button labels, sets title and description, stores the task index
 * and calls SetProgress, which sizes the bar and decides whether go, claim or the got tag is
 * visible. The claim button requests the reward, adds it to the shop data, marks the task claimed
 * in dailyTaskList, reruns the red-point check, swaps to the got tag and plays a reward animation.
 * The go button opens a scene, the offerwall or a video depending on the task type, then hides the
 * window.
 */
using UnityEngine;
using com.lantevan.logon;
using com.lantevan.shop;

public class ItemTarget : MonoBehaviour {

	public GameObject gotTag;

	public Sprite progress;

	public TouchableObject goButton;

	public ItemIcon icon;
	/// <summary>
	/// Describe
	/// </summary>
	private NativeTextSprite _describe;
	private NativeTextSprite describe{
		get{
			if(_describe == null){
				_describe = transform.Find("Describe").GetComponent<NativeTextSprite>();
			}
			return _describe;
		}
	}
	private NativeTextSprite _title;
	private NativeTextSprite title{
		get{
			if(_title == null){
				_title = transform.Find("Title").GetComponent<NativeTextSprite>();
			}
			return _title;
		}
	}

	private int _taskIndex;

	private BaseButton _reward;

	private BaseButton reward{
		get {
			if(_reward == null){
				_reward = transform.Find("Reward").GetComponent<BaseButton>();
			}
			return _reward;
		}
	}

	public void Init(int index,short id,string titleString,string describe,int currentNum,int targetNum,bool hasGot,com.lantevan.logon.TaskType type){
		goButton.transform.Find("Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.GO_BUTTON;

		NativeTextSprite text = reward.transform.Find("Text").GetComponent<NativeTextSprite>();
		text.text = StaticData.textSettings.TEXT_CLAIM;
		if(StaticData.language == SystemLanguage.Spanish.ToString() || StaticData.language == SystemLanguage.French.ToString()){
			UtilsForTransform.SetLocalScaleX(text.transform,0.65f);
		}

		gotTag.transform.Find("Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.GOT_BUTTON;

		SetTitle(titleString);
		// The claim callback reads _taskIndex when it runs, so it indexes dailyTaskList with the
		// value set by the latest Init.
		_taskIndex = index;
		SetDescribe(describe);
		SetProgress(id,currentNum,targetNum,hasGot,type);


		// Reassigned on every Init, so a reused card keeps only its latest handler.
		reward.delegateUpEvent = ()=>{
			NetworkCenter.RequestGetTaskReward(NoticeAndActivityData.dailyTaskList[_taskIndex].TaskID,(ResponseGetReward obj)=>{

				ShopData.AddRewards(obj.Commodity, obj.Commodity.GunUid);

				// Updating the local list before CheckDailyTack lets the red-point check drop this
				// task without a new fetch.
				NoticeAndActivityData.dailyTaskList[_taskIndex].GotRewards = true;

				UIListenerControl.CheckDailyTack();


				gotTag.SetActive(true);
				this.reward.gameObject.SetActive(false);
				DataAnalysis.TaskOperation("Get_Reward");

				// The reward popup appears 50 units above the icon's world position.
				AnimationPoolManager.GetInstance().CreateReward(ShopData.GetCommodityImage(obj.Commodity) ,ShopData.GetNameById(obj.Commodity.SubId,(int)obj.Commodity.Amount),new Vector2(icon.transform.position.x,icon.transform.position.y + 50));

				icon.GetComponent<ItemIcon>().SetState(true);


				GunDialogManager.needRefresh = true;

			});
		};
	}

	public void SetDescribe(string describeString){

		this.describe.gameObject.SetActive(true);
		this.describe.text = describeString;
		AnimationForCoroutine.GetPlusStringByTotal(this.describe,220);
	}

	public void SetTitle(string titleString){

		// Titles of 15 or more characters are drawn at 0.45 width instead of 0.6.
		if(titleString.Length >= 15){
			title.transform.localScale = new Vector3(0.45f,0.8f,1f);
		}else{
			title.transform.localScale = new Vector3(0.6f,0.8f,1);
		}
		this.title.text = titleString;
	}

	public void SetProgress(short id,int currentNum,int targetNum,bool hasGot,com.lantevan.logon.TaskType type){

		// The bar shows currentNum/targetNum of its width; for example, 3 of 5 fills 0.6.
		progress.meshWrapper.Part = new Rect(0,0 , (currentNum*1.0f / targetNum),1.0f);

		if(currentNum < targetNum){
			gotTag.SetActive(false);
			reward.gameObject.SetActive(false);
			goButton.gameObject.SetActive(true);
		}else{
			if(hasGot){
				gotTag.SetActive(true);
				reward.gameObject.SetActive(false);
			}else{
				gotTag.SetActive(false);
				reward.gameObject.SetActive(true);
				// A claimable task triggers the red-point check so the menu button reflects it.
				UIListenerControl.CheckDailyTack();
			}
			goButton.gameObject.SetActive(false);
		}

		goButton.SetClickEvent(()=>{

			switch(type){
			case com.lantevan.logon.TaskType.Kill:
			case com.lantevan.logon.TaskType.CompleteMission:
			case com.lantevan.logon.TaskType.CostValue:
				LoadingView.LoadLevelAsync(SceneType.WorldScene,null);
				break;
			case com.lantevan.logon.TaskType.Offerwall:
				FreeGems.ShowOffWall("TaskButton");
				break;
			case com.lantevan.logon.TaskType.WatchVideo:
				VedioButton.ShowVideo();
				break;
			case com.lantevan.logon.TaskType.GetResource:
				LoadingView.LoadLevelAsync(SceneType.WorldScene,null);
				break;
			}

			// Every go action hides the window, including a task type with no matching case, which
			// does nothing else.
			DailyTaskWindow.GetInstance().Hide();
		});


	}
}
