using UnityEngine;

namespace com.lantevan.glactions
{
	/// <summary>
	/// The victory screen's window for adding the battle companion as a friend.
	/// </summary>
	public class AddFriendView : BaseMonoBehaviour
	{
	}
}
