using System.Collections.Generic;
using UnityEngine;
using com.lantevan.Friend;

/// <summary>
/// Social-network state of this session: which accounts are linked (0/1), the Facebook profile,
/// and the battle companions from the last RequestBattleCompanion.
/// </summary>
public static class NetWorkData
{
	public static int facebookLogin = 0;
	public static int googleLogin = 0;
	public static int amazonLogin = 0;

	public static string fbUserid;
	public static string FBName;
	public static Texture2D FBImage;
	public static int facebookLastLogonDay;
	public static RequestUpdateFBFriends UpdateFBFriends;

	public static List<Friend> BattleCompanionFriends = new List<Friend>();
	public static List<Friend> BattleCompanionStrangers = new List<Friend>();

	/// <summary>
	/// The friend taken into the next battle.
	/// </summary>
	public static FriendInfo carryFriend;

	/// <summary>
	/// After a new companion list arrives, a carried friend who is no longer in either list is
	/// replaced by the first friend, or the first stranger when there are no friends.
	/// </summary>
	public static void RefreshCurrentCompanionFriends()
	{
		if (carryFriend != null && (Contains(BattleCompanionFriends, carryFriend.UserId) || Contains(BattleCompanionStrangers, carryFriend.UserId)))
			return;
		carryFriend = null;
		if (BattleCompanionFriends != null && BattleCompanionFriends.Count > 0)
			carryFriend = BattleCompanionFriends[0].info;
		else if (BattleCompanionStrangers != null && BattleCompanionStrangers.Count > 0)
			carryFriend = BattleCompanionStrangers[0].info;
	}

	private static bool Contains(List<Friend> list, int userId)
	{
		return list != null && list.Exists(f => f.info != null && f.info.UserId == userId);
	}
}
