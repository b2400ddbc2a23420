using UnityEngine;
using System.Collections.Generic;
using com.lantevan.battle;

/// <summary>
/// One chapter of a task map: its six stage nodes, in order, named Task1 to Task6 in the prefab.
/// </summary>
public class MissionChapterView : MonoBehaviour
{
	public const int TaskAmount = 6;

	public List<EventOnTaskPrefab> taskItemList = new List<EventOnTaskPrefab>();

	/// <summary>
	/// Chapter and task numbers are 1-based, as MissionData counts them.
	/// </summary>
	public void InitialChapter(MissionType type, int series, int chapter)
	{
		if (taskItemList.Count == 0)
		{
			for (int i = 0; i < TaskAmount; i++)
			{
				taskItemList.Add(transform.Find("Task" + (i + 1)).GetComponent<EventOnTaskPrefab>());
			}
		}

		for (int i = 0; i < taskItemList.Count; i++)
		{
			taskItemList[i].Initial(type, series, chapter, i + 1);
		}
	}
}
