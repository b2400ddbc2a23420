using UnityEngine;
using com.lantevan.Friend;

/// <summary>
/// A friend row of the briefing panel: the FriendUnit row plus the friend it shows and the
/// friend-point button that takes this friend into battle.
/// </summary>
public class FriendItem : FriendUnit
{
	public BaseButton fpBottom;

	public FriendInfo friendInfo;

	void Start()
	{
		fpBottom.delegateUpEvent = () =>
		{
			MissionUIControler.SelectFriend(this);
		};
	}

	public void Initial(Friend friend)
	{
		friendInfo = friend.info;
		initial(friend.info);
		if (friend.facebookImage != null)
		{
			SetFBImage(friend.facebookImage);
		}
		else
		{
			SetImage(0);
		}
		fpBottom.gameObject.SetActive(true);
	}
}
