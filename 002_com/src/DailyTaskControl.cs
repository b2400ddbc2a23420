/*
 * Drives the daily-task menu button. Awake subscribes RewardCountCheck to the daily-task check
 * event and wires a press to hide any slider ad and open the task window, then requests a check.
 * RewardCountCheck shows a red point when any of the first five tasks is complete but unclaimed,
 * adding a RedPointView the first time one is needed.
 */
using UnityEngine;

[RequireComponent(typeof(BaseButton))]
public class DailyTaskControl : MonoBehaviour {

	private BaseButton _button;
	private bool hasTask=false;

	private int count=5;

	void Awake(){


		UIListenerControl.delegateDailyTaskCheck += RewardCountCheck;

		_button = GetComponent<BaseButton>();

		_button.delegateUpEvent = () => {
			if(AdControl.instance != null){
				AdControl.instance.HideSliderAd();
			}
          	DailyTaskWindow.GetInstance().Show();
          };

		UIListenerControl.CheckDailyTack();
	}

	void OnDestroy(){
		UIListenerControl.delegateDailyTaskCheck -= RewardCountCheck;
	}

	void RewardCountCheck(){
		hasTask = false;

		// Reads indices 0 to 4 of dailyTaskList, so the list must hold at least count tasks
		// whenever the event fires.
		for(int i = 0 ; i < count; i ++){

			if(CheckTaskCompleteAndNotGetreward(NoticeAndActivityData.dailyTaskList[i])){
				hasTask = true;
				break;
			}
		}

		RedPointView _red = _button.GetComponent<RedPointView>();
		if(_red == null){
			_red = _button.gameObject.AddComponent<RedPointView>();		
		}

		if(hasTask){
			_red.Show();
		}else{
			_red.Hide();
		}
	}

	bool CheckTaskCompleteAndNotGetreward(com.lantevan.logon.DailyTask task){

		if(task.CurrValue >= task.TargetValue && !task.GotRewards ){
			return true;
		}
		return false;
	}


}
