/*
 * Fills one daily-task card. Init shows the icon, picks the icon tier from the reward level capped
 * at 3, and passes the task name and description, looked up by id in GamingStaticData.taskData, to
 * the target child; the Icon and Target children are found by name on first use.
 */
using UnityEngine;
using com.lantevan.logon;


public class DailyTaskItem : MonoBehaviour {

	public void Init(int index,short id,int currentNum,int targetNum,bool hasGot,int level,com.lantevan.logon.TaskType type){

		icon.gameObject.SetActive(true);
		if(level > 3){
			level = 3;
		}
		// Levels 1 to 3 map to tiers 0 to 2; a level of 0 gives tier -1, which ItemIcon draws as
		// tier 0.
		icon.SetIcon(level -1,hasGot);
		target.Init(index,id,GamingStaticData.taskData[id].taskName,GamingStaticData.taskData[id].des,currentNum,targetNum,hasGot,type);
	}

	private ItemIcon _icon;
	private ItemTarget _target;

	private ItemIcon icon{
		get{
			if(_icon == null){
				_icon = transform.Find("Icon").GetComponent<ItemIcon>();
			}
			return _icon;
		}
	}

	private ItemTarget target{
		get {
			if(_target == null){
				_target = transform.Find("Target").GetComponent<ItemTarget>();
			}
			return _target;
		}
	}
}
