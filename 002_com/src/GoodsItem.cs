/*
 * Renders one shop card from a Commodity. Awake localizes and hides the sold-out tag and attaches
 * a WarningAnimation with angle 10 to the discount and recommend tags. InitialGoods then toggles
 * the recommend, discount, amount and sold-out tags, picks the card background, cost icon and
 * product image, computes the displayed price, and scales the image to fit.
 */
using feel;
using System;
using UnityEngine;

public class GoodsItem : BaseMonoBehaviour
{
    public TextureRegion[] costIconTextures;

    public TextureRegion[] gunCategoryIcons;

    [SerializeField]
    public TextureRegion[] cardsBg;

    public GameObject soldOutTag;

    public GameObject recommendTag;

    public GameObject discountTag;
    public NativeTextSprite discountValue;

    public NativeTextSprite number;

    [HideInInspector]
    public com.lantevan.shop.Commodity goodsData;
    public Sprite costIcon;

    public Sprite image;

    public NativeTextSprite price;
    public Sprite gunCategoryIcon;

    private void Awake()
    {
        this.soldOutTag.transform.Find("Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.SOLD_OUT_BUTTON;
        this.soldOutTag.SetActive(false);
        this.discountTag.AddComponent<WarningAnimation>().angle = 10f;
        this.recommendTag.AddComponent<WarningAnimation>().angle = 10f;
    }



    public void SetGoodsSoldOut()
    {
        this.soldOutTag.SetActive(true);
    }

    public void InitialGoods(com.lantevan.shop.Commodity commodity)
    {
        this.image.gameObject.SetActive(true);
        this.recommendTag.SetActive(commodity.IsRecommend);
        // Discount is a price multiplier: 0.8 shows 20 on the tag and turns the price green.
        if (commodity.Discount < 1)
        {
            this.discountValue.text = Mathf.RoundToInt((float)(100 - commodity.Discount * 100)).ToString();
            this.discountTag.SetActive(true);
            this.price.textMesh.Color = Color.green;
        }
        else
        {
            this.discountTag.SetActive(false);
            this.price.textMesh.Color = Color.white;
        }
        this.goodsData = commodity;
        this.number.gameObject.SetActive(false);
        if (commodity.CommodityType == com.lantevan.shop.CommodityType.Gun)
        {
            this.gunCategoryIcon.gameObject.SetActive(true);
            // After the thousands are dropped, the hundreds digit of SubId picks the gun category
            // icon, counting from one. SubId 1305 gives 305 / 100 - 1 = 2.
            gunCategoryIcon.SetImageRegion(gunCategoryIcons[((commodity.SubId % 1000) / 100) - 1]);
        }
        else
        {
            if (commodity.Amount > 1)
            {
                this.number.gameObject.SetActive(true);
                this.number.text = "X " + commodity.Amount.ToString();
            }
            this.gunCategoryIcon.gameObject.SetActive(false);
        }

        // Non-gun cards keep the first background. For guns, Amount indexes cardsBg instead.
        this.sprite.SetImageRegion(cardsBg[0]);
        if (commodity.CommodityType == com.lantevan.shop.CommodityType.Gun)
        {
            this.sprite.SetImageRegion(cardsBg[(int)commodity.Amount]);
        }

        // CostType counts from one, so type 1 uses the first cost icon.
        this.costIcon.SetImageRegion(this.costIconTextures[(int)commodity.CostType-1]);
        this.image.SetImageRegion(ShopData.GetCommodityImage(commodity));
        // The price is Price times Discount rounded up, so 99 at 0.8 shows 80.
        this.price.text = UtilForCaculation.GetNumberString(Mathf.CeilToInt((float)(commodity.Price * commodity.Discount)).ToString());
        if (commodity.Price == 0)
        {
            this.price.text = StaticData.textSettings.FREE_BUTTON;
            this.price.text = "free";
        }
        // Returning here when there is no image region also skips the sold-out update below, so
        // the tag keeps its previous state.
        if (this.image.imageRegion == null)
        {
            return;
        }
        try
        {
            float num;
            // The image is scaled so its longer side fits 110 units, and it is never enlarged. A
            // 220 by 110 region gives 110 / 220 = 0.5.
            float width = 150f / this.image.imageRegion.width;
            float height = 150f / this.image.imageRegion.height;
            if (width > height)
            {
                num = 110f / this.image.imageRegion.height;
            }
            else
            {
                num = 110f / this.image.imageRegion.width;
            }
            if (num > 1f)
            {
                num = 1f;
            }
            this.image.transform.localScale = new Vector3(num, num, 1f);
        }
        catch (Exception)
        {
        }
        if (commodity.SoldOut)
        {
            this.SetGoodsSoldOut();
        }
        else
        {
            this.soldOutTag.SetActive(false);
        }
    }
}
