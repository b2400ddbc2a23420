/*
 * Singleton popup that lists five daily tasks. GetInstance instantiates the prefab on first use.
 * Awake replaces any earlier instance, keeps the window across scene loads, localizes its texts,
 * builds five cards in the landscape list, wires the close and refresh buttons, and hides itself.
 * Show fetches the task list and fills the cards in the network callback while sliding the window
 * in; EndOfShow then makes Hide the back action. Hide slides the window out, and EndOfHide
 * deactivates it and clears the open-window flag.
 */
using UnityEngine;
using System.Collections.Generic;
using com.lantevan.logon;
using com.lantevan.shop;

public class DailyTaskWindow : MonoBehaviour {

	private Mask _mask;
	private BaseButton _close;
	private BaseButton _refresh;

	private NativeTextSprite _title;
	private NativeTextSprite _refreshText;

	/// <summary>
	/// Both the card-building loop and the two fill loops use this count, so dailyTaskList must
	/// hold at least this many tasks.
	/// </summary>
	private int DAILYTASK_COUNT = 5;

	private GameObject _dailyTaskItemPrefab;
	private GameObject dailyTaskItemPrefab{
		get {
			if(_dailyTaskItemPrefab == null){
				_dailyTaskItemPrefab = PrefabAssetManager.Load("Local/Prefabs/UI/MainMenu/DailyTaskItem",typeof(GameObject), false) as GameObject;
			}
			return _dailyTaskItemPrefab;
		}
	}

	private List<DailyTaskItem> _items;

	private List<DailyTaskItem> items{
		get {
			if(_items == null){
				_items = new List<DailyTaskItem>();
			}
			return _items;
		}
	}

	/// <summary>
	/// TaskList for dynamicly by code
	/// </summary>
	private UILandscapeList _taskList;
	
	
	private UILandscapeList taskList{
		get{
			if(_taskList == null){
				_taskList = transform.Find("TaskList").GetComponent<UILandscapeList>();
			}
			return _taskList;
		}
	}


	
	/// <summary>
	/// Mask
	/// </summary>
	private Mask mask{
		get {
			if(_mask == null){
				_mask = transform.Find("Mask").GetComponent<Mask>();
			}
			return _mask;
		}
	}


	private BaseButton close{
		get {
			if(_close == null){
				_close = transform.Find("Close").GetComponent<BaseButton>();
			}
			return _close;
		}
	}

	private BaseButton refresh{
		get {
			if(_refresh == null){
				_refresh = transform.Find("RefreshButton").GetComponent<BaseButton>();
			}
			return _refresh;
		}
	}

	private static DailyTaskWindow _instance;
	/// <summary>
	/// Gets the instance.
	/// </summary>
	/// <returns>The instance.</returns>
	public static DailyTaskWindow GetInstance(){

		if(_instance == null){

			_instance = ((GameObject)Instantiate(PrefabAssetManager.Load("Local/CommonUI/DailyTask",typeof(GameObject), false))).GetComponent<DailyTaskWindow>();
			// The new window is deactivated at once so it stays hidden until Show.
			_instance.gameObject.SetActive(false);
		}
		return _instance;
	}

	void Awake(){

		// A newer instance destroys the previous window's object and takes its place, so only one
		// copy is kept.
		if(_instance != null){
			Destroy(_instance.gameObject);
		}
		
		_instance = this;

		DontDestroyOnLoad(this.gameObject);
		Log.Warn("Awake");

		_title = transform.Find("Title").GetComponent<NativeTextSprite>();
		_title.text = StaticData.textSettings.TITLE_TASK;
		// German and Russian titles are narrowed to 0.8 horizontal scale.
		if(StaticData.language == SystemLanguage.German.ToString() || StaticData.language == SystemLanguage.Russian.ToString()){
			UtilsForTransform.SetLocalScaleX(_title.transform,0.8f);
		}

		_refreshText = transform.Find("RefreshText").GetComponent<NativeTextSprite>();
		// The gem count comes first, then padding spaces, then the localized cost text.
		_refreshText.text = ConstantData.refreshTaskNeedGems + "       " + StaticData.textSettings.REFRESH_TASK_COST;

		if(StaticData.language == SystemLanguage.French.ToString()){
			_refreshText.transform.localScale -= new Vector3(0.03f,0,0);
		}


		InitItemIcons();
		
		close.delegateUpEvent = () => {
			Hide();
		};

		InitRefresh();

		// Mask and window both start inactive; Show reactivates them.
		mask.gameObject.SetActive(false);
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Show this instance.
	/// </summary>
	public void Show(){

		DataAnalysis.TaskOperation("Click");

		BackController.hasWindowOpen = true;
		SoundManager.GetInstance().Play("title_button",1.0f);
		this.gameObject.SetActive(true);
		Log.Warn("_items show:  " + NoticeAndActivityData.dailyTaskList.Count);

		// Cards are filled only inside the network callback, so they keep their previous contents
		// until the task list arrives.
		NetworkCenter.GetTaskList(()=>{
			for(int i = 0 ; i < DAILYTASK_COUNT; i ++){
				DailyTask curTask = NoticeAndActivityData.dailyTaskList[i];
				taskList.container[i].GetComponent<DailyTaskItem>().Init(i,curTask.TaskID,curTask.CurrValue,curTask.TargetValue,curTask.GotRewards,curTask.RewardLevel,curTask.Type);
			}
		});
		mask.gameObject.SetActive(true);
		mask.FadeInAnimation();
		// _offsetY is -500, so the window starts at y = 520 and eases back to y = 0 over 0.4 s.
		transform.position = new Vector3(0, -_offsetY + 20, -300);
		// iTween invokes EndOfShow by name on completion, so renaming that method breaks the
		// callback.
		iTween.MoveTo(gameObject, iTween.Hash("y", 0,"easetype", iTween.EaseType.easeOutBack, "time", 0.4f,
		                                      "oncomplete", "EndOfShow"));
	}

	private void EndOfShow(){
		// Hide becomes the back action only once the slide-in has finished.
		BackController.SetBackEvent(()=>{
			Hide();
		});
	}

	private int _offsetY = - 500;
	/// <summary>
	/// Hide this instance.
	/// </summary>
	public void Hide(){

		mask.gameObject.SetActive(false);
		// Moves to y = 500 and calls EndOfHide by name when done; the mask is switched off at once
		// rather than faded.
		iTween.MoveTo(gameObject, iTween.Hash("y", 500,"easetype", iTween.EaseType.easeInBack, "time", 0.4f,
		                                      "oncomplete", "EndOfHide"));
	}

	public void EndOfHide(){
		this.gameObject.SetActive(false);
		mask.ResetAlpha();
		// Clears the flag that Show set.
		BackController.hasWindowOpen = false;
	}

	/// <summary>
	/// Inits the task icons.
	/// </summary>
	private void InitItemIcons(){

		Utils.SetPosition(gameObject,Vector2.zero);
		items.Clear();
		#region for init list
		for(int i = 0 ; i < DAILYTASK_COUNT; i ++){
			GameObject obj = Instantiate(dailyTaskItemPrefab) as GameObject;
			DailyTaskItem item = obj.GetComponent<DailyTaskItem>();
			item.transform.parent = taskList.container.transform;
			// Cards are spaced 212 units apart: index 0 at x = -212, index 1 at 0, and so on up to
			// 636 for index 4.
			item.transform.localPosition = new Vector3( - 212 + 212 * i, - 19, 10);

			// Container order follows creation order, which lets Show and RefreshTask address card
			// i by container index.
			taskList.container.AddItem(item.gameObject);
		}
		#endregion
	}

	private void InitRefresh(){

		refresh.delegateUpEvent = () => {
			// If every task is already finished only a notice is shown; otherwise, when
			// CheckDiamonds passes, a confirmation appears and RefreshTask runs only after it is
			// accepted.
			if(NoticeAndActivityData.CheckAllTaskFinished()){
				ConfirmWindow.GetInstance().InitialWindow(StaticData.textSettings.NO_REFRESH_TASK);
			}else if(CommonUIControler.CheckDiamonds(ConstantData.refreshTaskNeedGems)){
				ConfirmWindow.GetInstance().InitialWindow(ConstantData.refreshTaskNeedGems.ToString() + " " + StaticData.textSettings.GEMS+" "+StaticData.textSettings.REFRESH_TASK_COST,()=>{
					RefreshTask();
				});
			}
		};
	}

	private void RefreshTask(){
		// Runs the same fill loop as Show, after the server returns the refreshed task list.
		NetworkCenter.RefreshDailyTask(()=>{
			for(int i = 0 ; i < DAILYTASK_COUNT; i ++){
				DailyTask curTask = NoticeAndActivityData.dailyTaskList[i];
				taskList.container[i].GetComponent<DailyTaskItem>().Init(i,curTask.TaskID,curTask.CurrValue,curTask.TargetValue,curTask.GotRewards,curTask.RewardLevel,curTask.Type);
			}
		});
	}

}
