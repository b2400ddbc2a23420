/*
 * Serves as a static event hub for the mission map, so screens can talk without holding references
 * to each other. Each method raises its event only when a handler is subscribed, and handlers run
 * synchronously in the order they subscribed.
 */
using System;
using UnityEngine;

public class MissionUIControler
{
    public static bool isTaskBoardOpen;
  
    public static MissionUIType toMissionType = MissionUIType.WorldMap;

    public static event Action<int> delegateOnMissionSelected;
    public static void SelectMissionBySeries(int series)
    {
        if (delegateOnMissionSelected != null)
        {
            delegateOnMissionSelected(series);
        }
    }

    public static event Action delegateOnHideBoard;
    
    /// <summary>
    /// ChallengeWindowView and RandomWindowView subscribe their Hide here, so one call slides out
    /// both boards.
    /// </summary>
    public static void HideMissionBoard()
    {
        Log.Warn("Hide board2");
        if (delegateOnHideBoard != null)
        {
            delegateOnHideBoard();
        }
    }

    public static event Action delegateOnAddChance;

    public static void EventOnAddChance()
    {
        if (delegateOnAddChance != null)
        {
            delegateOnAddChance();
        }
    }

	public static event Action<FriendItem> delegateOnFriendSelected;
	public static void SelectFriend(FriendItem item)
	{
        // The carried friend is stored even without subscribers, but the friend's bottom element
        // is hidden only when a handler ran.
        NetWorkData.carryFriend = item.friendInfo;
        if (delegateOnFriendSelected != null)
		{
			delegateOnFriendSelected(item);
            item.fpBottom.gameObject.SetActive(false);
		}
	}

    public static event Action delegateOnStartFight;

    public static void StartFight()
    {
        if (delegateOnStartFight != null)
        {
            delegateOnStartFight();
        }
    }

    public static event Action<EventOnTaskPrefab> delegateOnTaskSelected;
    public static void SelectTask(EventOnTaskPrefab task)
    {
        if (delegateOnTaskSelected != null)
        {
            delegateOnTaskSelected(task);
        }
    }

	public static event Action<int> delegateOnNextTask;

	/// <summary>
	/// Raises delegateOnNextTask with the series number.
	/// </summary>
	public static void ShowTasks(int series)
	{
		if(delegateOnNextTask != null)
		{
			delegateOnNextTask(series);
		}
	}

    public static event Action<int> delegateOnShowTaskById;

    /// <summary>
    /// RandomWindowView's go button calls this with the random task ID it stored in GameGlobal.
    /// </summary>
    public static void ShowTaskById(int taskId)
    {
        if (delegateOnShowTaskById != null)
        {
            delegateOnShowTaskById(taskId);
        }
    }
}
