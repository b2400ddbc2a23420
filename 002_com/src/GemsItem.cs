/*
 * One gem-pack button. A tap logs the index, passes it to IAPHelper and starts that purchase;
 * Initial shows the discount tag and the boosted gem count.
 */
using UnityEngine;

public class GemsItem : BaseMonoBehaviour
{
    public Sprite image;
    public NativeTextSprite priceText;
    public NativeTextSprite number;
    public int index;

    private Sprite _offTag;

    void Awake()
    {
        _offTag = transform.FindChild("DiscountTag").GetComponent<Sprite>();

        touchableObject.SetClickEvent(delegate()
        {
            DataAnalysis.ClickPay(index);
            IAPHelper.SetGemsID(index);
            IAPHelper.LaunchPurchase(IAPHelper.iapEvent[index]);
            SoundManager.GetInstance().Play("button", 1.0f);
        });
    }

    private void SetDiscountState(float discount)
    {
        // These are exact float comparisons: 1 hides the tag, 1.3 shows discount image 0 and any
        // other value shows image 1, with the count turned green.
        if (discount == 1)
        {
            _offTag.gameObject.SetActive(false);
            number.textMesh.Color = Color.white;
        }
        else
        {
            _offTag.gameObject.SetActive(true);
            if (discount == 1.3f)
            {
                _offTag.SetImageRegion(StaticData.GetDisCountImage(0));
            }
            else
            {
                _offTag.SetImageRegion(StaticData.GetDisCountImage(1));
            }
            number.textMesh.Color = Color.green;
        }
    }

    public void Initial(float discount)
    {
        SetDiscountState(discount);
        // index is 1-based into gemsData, and the count rounds up, so 25 gems at discount 1.5 show
        // 38.
        int num = (int)Mathf.Ceil(ConstantData.gemsData[index - 1, 0] * discount);
        number.text = num.ToString();
        priceText.text = "$ " + ConstantData.gemsData[index - 1, 1].ToString("0.00");
    }
}
