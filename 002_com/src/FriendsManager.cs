using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The companion list of the briefing panel: one FriendItem per battle companion from the
/// server, with a warning instead when there is none.
/// </summary>
public class FriendsManager : MonoBehaviour
{
	public GameObject prefabFriendItem;
	public Transform itemWrapper;
	public float itemHeight = 70;
	public int maxAmount = 3;

	List<FriendItem> _items = new List<FriendItem>();

	GameObject _warning;
	GameObject warning
	{
		get
		{
			if (_warning == null)
			{
				_warning = transform.Find("Warning").gameObject;
			}
			return _warning;
		}
	}

	public FriendItem GetFriendItem(int index)
	{
		if (index < 0 || index >= _items.Count)
		{
			return null;
		}
		return _items[index];
	}

	/// <summary>
	/// Friends first, then the strangers the server offers, as NetWorkData picks the carried one.
	/// </summary>
	public void ShowFriends()
	{
		NetworkCenter.GetBattleCompanionFriends(true, () =>
		{
			NetworkCenter.GetBattleCompanionFriends(false, () =>
			{
				if (this == null) return;
				List<Friend> companions = new List<Friend>(NetWorkData.BattleCompanionFriends);
				companions.AddRange(NetWorkData.BattleCompanionStrangers);
				Refresh(companions);
			});
		});
	}

	void Refresh(List<Friend> friends)
	{
		for (int i = 0; i < _items.Count; i++)
		{
			Destroy(_items[i].gameObject);
		}
		_items.Clear();

		int amount = Mathf.Min(friends.Count, maxAmount);
		for (int i = 0; i < amount; i++)
		{
			FriendItem item = (Instantiate(prefabFriendItem) as GameObject).GetComponent<FriendItem>();
			item.transform.parent = itemWrapper;
			item.transform.localPosition = new Vector3(0, -itemHeight * i, -1);
			item.Initial(friends[i]);
			_items.Add(item);
		}
		warning.SetActive(amount == 0);
	}
}
