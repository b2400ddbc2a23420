/*
 * Runs the gifts window. Show slides it in, and only when the slide ends does EndOfShow register
 * the back action and fetch the gift list from the server. InitialGifts builds one GiftItemView
 * row per GiftItem and adds them to _giftItems and _giftItemsView in the same order. Single claims
 * and claim-all both wait for the server before applying rewards locally and removing rows. Hide
 * slides the window out, and EndOfHide destroys the rows and clears BackController.hasWindowOpen.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.lantevan.winGift;
using UnityEngine;

public class GiftWindowController : MonoBehaviour
{
	public GameObject prefabGift;

	public UIContainer giftList;

	public TouchableObject claimAllBt;

	public TouchableObject closeBt;

	public NativeTextSprite giftNumber;

	public NativeTextSprite tipsText;

	public Mask mask;

	public TouchableObject giftButton;

	/// <summary>
	/// Element i of this list and of _giftItemsView describe the same gift; GetGiftsAnimation reads
	/// both by a shared index.
	/// </summary>
	private List<GiftItem> _giftItems;

	private List<GiftItemView> _giftItemsView;

	private void Awake()
	{
		this.transform.Find("Title").GetComponent<NativeTextSprite>().text = StaticData.textSettings.TEXT_PRESENT;
		this.closeBt.SetClickEvent(delegate
		{
			this.Hide();
		});
		this.claimAllBt.transform.Find("Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.TEXT_CLAIMALL;
		this.claimAllBt.SetClickEvent(delegate
		{
			SoundManager.GetInstance().Play("common_click", 1f);
			// The server claims everything first; rewards are then applied locally before the
			// animation plays.
			NetworkCenter.ClaimAllGifts(delegate
			{
				base.StartCoroutine(this.GetGiftsAnimation());
			});
		});
		this.tipsText.text = StaticData.textSettings.TEXT_REMAININGGIFTS + ":";
		// Labels of 20 or more characters, colon included, are narrowed to 80% width.
		if (this.tipsText.text.Length >= 20)
		{
			UtilsForTransform.SetLocalScaleX(this.tipsText.transform, 0.8f);
		}
		// The lobby's gift button opens the list; its red dot shows while gifts wait.
		this.giftButton.SetClickEvent(this.Show);
		if (UserInformation.giftCount > 0)
		{
			this.giftButton.GetComponent<RedPointView>().Show();
		}
	}

	/// <summary>
	/// Rewards for all gifts are added at once up front. Only the fly-out animations are staggered,
	/// one every 0.5 s at each row's height, before every row is removed and destroyed.
	/// </summary>
	public IEnumerator GetGiftsAnimation()
	{
		for (int i = 0; i < this._giftItems.Count; i++)
		{
			ShopData.AddRewards(this._giftItems[i].Commodity, this._giftItems[i].Commodity.GunUid);
		}
		UserInformation.giftCount = 0;
		this.giftButton.GetComponent<RedPointView>().Hide();
		for (int i = 0; i < this._giftItems.Count; i++)
		{
			AnimationPoolManager.GetInstance().CreateReward(this._giftItemsView[i].image.imageRegion, this._giftItemsView[i].giftName.text, new Vector2(0f, this._giftItemsView[i].transform.position.y));
			yield return new WaitForSeconds(0.5f);
		}
		this.giftList.RemoveAll();
		for (int i = 0; i < this._giftItemsView.Count; i++)
		{
			UnityEngine.Object.Destroy(this._giftItemsView[i].gameObject);
		}
		this._giftItemsView.Clear();
		this._giftItems.Clear();
		this.giftNumber.text = "0";
		yield break;
	}

	public void InitialGifts(RspGetGift rsp)
	{
		// Row positions set below are local to this container, so the container's position is
		// reset first.
		this.giftList.transform.localPosition = new Vector3(0f, -6f, -20f);
		this._giftItemsView = new List<GiftItemView>();
		this._giftItems = new List<GiftItem>();
		// The server's list replaces the new empty one. If it is null, the method returns with no
		// rows and _giftItems left null.
		this._giftItems = rsp.GiftList;
		if (this._giftItems == null)
		{
			Debug.LogError("Gift is null");
			return;
		}
		this.giftNumber.text = this._giftItems.Count.ToString();
		for (int i = 0; i < this._giftItems.Count; i++)
		{
			GameObject giftObject = UnityEngine.Object.Instantiate(this.prefabGift) as GameObject;
			giftObject.transform.parent = this.giftList.transform;
			GiftItemView item = giftObject.GetComponent<GiftItemView>();
			this.giftList.AddItem(giftObject);
			this._giftItemsView.Add(item);
			item.Initial(this._giftItems[i]);
			// Rows step down 70 units from y=95, giving 95, 25 and -45 for the first three.
			giftObject.transform.localPosition = new Vector3(-60f, 95 - 70 * i, 10f);
			// giftObject and item are declared inside the loop, so each row's click handler
			// captures its own row.
			item.claimBt.SetClickEvent(delegate
			{
				NetworkCenter.ClaimGift(item.giftItem.GiftId, delegate
				{
					ShopData.AddRewards(item.giftItem.Commodity, item.giftItem.Commodity.GunUid);
					AnimationPoolManager.GetInstance().CreateReward(item.image.imageRegion, item.giftName.text, new Vector2(0f, 0f));
					UserInformation.giftCount--;
					this.giftList.RemoveItem(giftObject);
					this._giftItems.Remove(item.giftItem);
					this._giftItemsView.Remove(item);
					UnityEngine.Object.Destroy(giftObject);
					// Remaining rows are realigned to x=-60; their y positions are not moved up to
					// fill the gap.
					foreach (GiftItemView view in this._giftItemsView)
					{
						UtilsForTransform.SetX(view.gameObject, -60f);
					}
					this.giftNumber.text = this._giftItems.Count.ToString();
					if (this._giftItems.Count == 0)
					{
						this.giftButton.GetComponent<RedPointView>().Hide();
					}
				});
			});
		}
		foreach (GiftItemView view in this._giftItemsView)
		{
			UtilsForTransform.SetX(view.gameObject, -60f);
		}
	}

	public void Show()
	{
		// Shows the cached count right away; InitialGifts later overwrites it with the size of the
		// server's list.
		this.giftNumber.text = UserInformation.giftCount.ToString();
		BackController.hasWindowOpen = true;
		base.gameObject.SetActive(true);
		this.mask.gameObject.SetActive(true);
		this.mask.FadeInAnimation(0.5f, 0f, 0.7f);
		base.transform.position = new Vector3(0f, 520f, -300f);
		iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
		{
			"y",
			20,
			"easetype",
			iTween.EaseType.easeOutBack,
			"time",
			0.4f,
			"oncomplete",
			"EndOfShow"
		}));
	}

	private void EndOfShow()
	{
		// Back-key handling and the gift fetch start only after the slide-in completes.
		BackController.SetBackEvent(new Action(this.Hide));
		NetworkCenter.GetGifts(delegate(RspGetGift rsp)
		{
			this.InitialGifts(rsp);
		});
	}

	public void Hide()
	{
		// The mask is switched off at once rather than faded.
		this.mask.gameObject.SetActive(false);
		iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
		{
			"y",
			520,
			"easetype",
			iTween.EaseType.easeInBack,
			"time",
			0.4f,
			"oncomplete",
			"EndOfHide"
		}));
	}

	public void EndOfHide()
	{
		this.giftList.RemoveAll();
		// The null check covers a window that closes before any gifts were loaded. The list itself
		// is not cleared here; the next InitialGifts replaces it.
		for (int i = 0; this._giftItemsView != null && i < this._giftItemsView.Count; i++)
		{
			UnityEngine.Object.DestroyImmediate(this._giftItemsView[i].gameObject);
		}
		base.gameObject.SetActive(false);
		// Mask alpha goes back to 0 before the next show.
		this.mask.ResetAlpha(0f);
		BackController.hasWindowOpen = false;
	}

	private void OnDestroy()
	{
		// Also clears the flag when the window is destroyed without EndOfHide having run.
		BackController.hasWindowOpen = false;
	}
}
