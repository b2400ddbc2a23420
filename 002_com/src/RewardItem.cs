/*
 * Displays one day cell of the login bonus. Awake localizes the collected tag and leaves the cell
 * uncollected. Initial fills in the day label, the amount or gun name, the reward image, and a lit
 * special base on every sixth day. SetState switches the cell between collected and uncollected,
 * and GetAnimation reveals the collected tag with a star flash when the bonus is claimed.
 */
using feel;
using System.Collections;
using UnityEngine;

[RequireComponent(typeof(TouchableObject))]
public class RewardItem : BaseMonoBehaviour
{
    public GameObject bottomNormal;

    public GameObject bottomSpecial;

    public Sprite image;

    public NativeTextSprite number;

    public NativeTextSprite day;

    public GameObject bonusGetTag;

    public GameObject bottomLight;

    private void Awake()
    {
        this.bonusGetTag.transform.Find("Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.GOT_BUTTON;
        // Spanish uses OWNED_BUTTON instead of GOT_BUTTON on the collected tag.
        if (StaticData.language == SystemLanguage.Spanish.ToString())
        {
            this.bonusGetTag.transform.Find("Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.OWNED_BUTTON;
        }
        this.SetState(false);
    }

    public void SetBottomTex(TextureRegion selectTex)
    {
        base.sprite.SetImageRegion(selectTex);
    }

    public void Initial(LogonBonusData data, int index)
    {
        this.day.text = StaticData.textSettings.DAY_TEXT + index.ToString();
        // Amounts are shown only when more than one unit is granted, unless the reward is a gun.
        this.number.gameObject.SetActive(data.amount > 1);
        // Bonus ids in the thousands are guns, so 1205 / 1000 = 1. For these the label shows the
        // gun name, coloured by quality, instead of an amount. Names longer than nine characters
        // are squeezed to 0.6 width.
        if (data.bonusId / 1000 == 1)
        {
            this.number.gameObject.SetActive(true);
            this.number.text = StaticData.GetGunData(data.bonusId).data.gunName;
            if (this.number.text.Length > 9)
            {
                this.number.transform.localScale = new Vector3(0.6f, 1f, 1f);
            }
            this.SetGunNameColor(data.quality);
        }
        else
        {
            this.number.textMesh.Color = new Color(1f, 1f, 1f, 1f);
            this.number.text = "X" + data.amount.ToString();
        }
        com.lantevan.shop.CommodityType commodityTypeById = ShopData.GetCommodityTypeById(data.bonusId);
        this.image.SetImageRegion(ShopData.GetCommodityImage(commodityTypeById, data.bonusId, data.amount));
        // Days 6, 12, 18, 24 and 30 get the lit special base.
        if (index % 6 == 0)
        {
            this.bottomLight.SetActive(true);
            this.bottomSpecial.SetActive(true);
            this.bottomNormal.SetActive(false);
        }
        else
        {
            this.bottomLight.SetActive(false);
            this.bottomSpecial.SetActive(false);
            this.bottomNormal.SetActive(true);
        }
    }
    public IEnumerator GetAnimation() {
        this.bonusGetTag.SetActive(true);
        yield return base.StartCoroutine(AnimationForCoroutine.StarFlashIn(this.bonusGetTag, 7, 0.5f));
        yield return new WaitForSeconds(0.3f);
    }

    public void SetState(bool hasGet = false)
    {
        // A collected cell shows the tag, greys its image and stops accepting touches.
        if (hasGet)
        {
            this.bonusGetTag.SetActive(true);
            this.image.meshWrapper.Color = Color.gray;
            base.touchableObject.isTouchAble = false;
        }
        else
        {
            this.bonusGetTag.SetActive(false);
            this.image.meshWrapper.Color = Color.white;
            base.touchableObject.isTouchAble = true;
        }
    }

    private void SetGunNameColor(int quality)
    {
        // Qualities 0 to 3 get their own colours; any other quality falls back to white.
        switch (quality)
        {
            case 0:
                this.number.textMesh.Color = Color.gray;
                break;
            case 1:
                this.number.textMesh.Color = Color.green;
                break;
            case 2:
                this.number.textMesh.Color = new Color(0.5f, 0f, 0.5f, 1f);
                break;
            case 3:
                this.number.textMesh.Color = new Color(1f, 0.38039216f, 0f, 1f);
                break;
            default:
                this.number.textMesh.Color = new Color(1f, 1f, 1f, 1f);
                break;
        }
    }
}
