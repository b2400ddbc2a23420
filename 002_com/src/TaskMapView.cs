using UnityEngine;
using System.Collections.Generic;
using com.lantevan.battle;


public class TaskMapView : MonoBehaviour 
{	
	public Transform chapterWrapper;
	public GameObject prefabChapter1;

    public GameObject prefabChapter2;

    public int seriesIndex = 1;

	[SerializeField]
	public int chapterAmount = 7;
	public int[] roadIndexList = new int[7];
	List<MissionChapterView> _chapterList;

    void Awake()
    {
    }

	/// <summary>
	/// A negative index is clamped to 0. Chapters outside 0 to 6 and indexes above 5 log an error
	/// and return null. This reads _chapterList, so InitialTaskData must have run first.
	/// </summary>
	public EventOnTaskPrefab GetTaskPoint(int chapter, int index)
	{
		if(index < 0)
		{
			index = 0;
		}
		if(chapter >= 0 && chapter <= 6 && index >= 0 && index <= 5)
		{
			return _chapterList[chapter].taskItemList[index];
		}
		else
		{
			Debug.LogError("No task" + chapter + "+" + index);
			return null;
		}
	}

	public EventOnTaskPrefab GetDefaultTaskPoint()
	{
		// level from 1 ~ 6, id from 0 ~ 5;
		return GetTaskPoint(GameGlobal.currentChapter - 1, GameGlobal.currentTask - 1);
	}

	/// <summary>
	/// Builds chapterAmount chapter views, where a road value of 1 picks prefabChapter1 and any
	/// other value picks prefabChapter2. Each view is parented under chapterWrapper, then every
	/// chapter is initialised as a key mission with its 1-based number.
	/// </summary>
	public void InitialTaskData()
	{
		// The default list is used only when the array is empty. A shorter non-empty array with
		// chapterAmount 7 would throw in the loop below.
		if(roadIndexList.Length == 0)
		{
			roadIndexList = new int[]{1,1,1,1,1,1,1};
		}

		_chapterList = new List<MissionChapterView>();

		for(int i = 0; i< chapterAmount; i++)
		{
			GameObject prefab = (roadIndexList[i] == 1)? prefabChapter1 : prefabChapter2;
			MissionChapterView chapter = (GameObject.Instantiate(prefab) as GameObject).GetComponent<MissionChapterView>();
            chapter.transform.parent = chapterWrapper;
            // Chapters are spaced 602.6 apart, so for example chapter i = 2 sits at x = -125 +
            // 1205.2 = 1080.2.
            chapter.transform.localPosition = new Vector3(-125 + 602.6f * i, 0, -1);
			_chapterList.Add(chapter);
		}

		for(int i =0;i< _chapterList.Count;i++)
		{
            _chapterList[i].InitialChapter(MissionType.KeyMission, seriesIndex, i + 1);
		}
	}

	// Update is called once per frame
	void Update () 
    {
	
	}
}
