/*
 * Fills one row of the gift list from a GiftItem: name, image, sender and description, sized and
 * colored according to the commodity. GiftWindowController instantiates the row, calls Initial,
 * and sets claimBt's click handler itself.
 */
using com.lantevan.shop;
using com.lantevan.winGift;
using UnityEngine;

public class GiftItemView : MonoBehaviour
{
	private const float IMAGESIZE = 45f;

	private const int MAX_LENGTH = 38;

	public Sprite image;

	public NativeTextSprite sender;

	public NativeTextSprite giftName;

	public NativeTextSprite description;

	public TouchableObject claimBt;

	[HideInInspector]
	public GiftItem giftItem;

	private void Awake()
	{
		this.claimBt.transform.Find("Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.TEXT_CLAIM;
	}

	public void Initial(GiftItem item)
	{
		this.giftItem = item;
		Commodity commodity = item.Commodity;
		this.giftName.text = ShopData.GetNameById(commodity.SubId, commodity.Amount);
		this.image.SetImageRegion(ShopData.GetCommodityImage(commodity));
		// Picks the smaller of 45/width and 45/height, so the image's longer side becomes 45
		// units. For example, a 90×30 region gives 0.5 and 1.5, so 0.5 is used and it is drawn at
		// 45×15.
		float scale = (IMAGESIZE / this.image.imageRegion.width > IMAGESIZE / this.image.imageRegion.height) ? (IMAGESIZE / this.image.imageRegion.height) : (IMAGESIZE / this.image.imageRegion.width);
		this.image.transform.localScale = new Vector3(scale, scale, 1f);
		this.sender.text = item.SenderName + ":";
		this.description.text = item.Description;
		AnimationForCoroutine.GetPlusStringByTotal(this.description, 320f);
		this.description.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
		// A description with no line break is moved to y=10, while x and z keep their current
		// values.
		if (!this.description.text.Contains("\n"))
		{
			Transform transform = this.description.transform;
			transform.localPosition = new Vector3(transform.localPosition.x, 10f, transform.localPosition.z);
		}
		// Names longer than six characters are squeezed to 60% width.
		if (this.giftName.text.Length > 6)
		{
			this.giftName.transform.localScale = new Vector3(0.6f, 1f, 1f);
		}
		else
		{
			this.giftName.transform.localScale = new Vector3(1f, 1f, 1f);
		}
		// Gun names take a color from ShopData keyed on the commodity Amount; other types use
		// white.
		if (commodity.CommodityType == CommodityType.Gun)
		{
			this.giftName.textMesh.Color = ShopData.GetGunNameColor(commodity.Amount);
		}
		else
		{
			this.giftName.textMesh.Color = Color.white;
		}
	}
}
