/*
 * Displays one reward slot of the gacha ring. InitialCard localizes the owned tag, sets the reward
 * text and its colour, applies the owned or unowned tint through SetCardState, and fits the reward
 * image into an 80-unit box. SetCardState is also called on its own once a slot is won.
 */
using UnityEngine;
using com.lantevan.shop;

public class GachaCard : MonoBehaviour
{
    public Sprite image;
    public NativeTextSprite rewardName;
    public GameObject gotTag;

    public void SetCardState(bool hasGot)
    {
        gotTag.SetActive(hasGot);
        if (hasGot)
        {
            this.gameObject.GetComponent<RectMesh>().Color = Color.gray;
            image.GetComponent<RectMesh>().Color = Color.gray;
            rewardName.GetComponent<TextMeshWrapper>().Color = Color.gray;
        }
        else
        {
            this.gameObject.GetComponent<RectMesh>().Color = Color.white;
            image.GetComponent<RectMesh>().Color = Color.white;
            rewardName.GetComponent<TextMeshWrapper>().Color = Color.gray;
        }
    }

    public void InitialCard(TextureRegion tex, string des, int quality, CommodityType type,bool hasGot)
    {
        image.gameObject.SetActive(true);
        rewardName.gameObject.SetActive(true);
        // Russian replaces the owned label with GOT_BUTTON; the other languages differ only in the
        // horizontal scale of the label.
        NativeTextSprite nameText = gotTag.transform.Find("Text").GetComponent<NativeTextSprite>();
        nameText.text = StaticData.textSettings.OWNED_BUTTON;
        if (StaticData.language == SystemLanguage.English.ToString())
        {
            UtilsForTransform.SetLocalScaleX(nameText.transform, 1.0f);
        }
        else if (StaticData.language == SystemLanguage.Italian.ToString())
        {
            UtilsForTransform.SetLocalScaleX(nameText.transform, 0.65f);
        }
        else if (StaticData.language == SystemLanguage.Russian.ToString())
        {
            nameText.text = StaticData.textSettings.GOT_BUTTON;
            UtilsForTransform.SetLocalScaleX(nameText.transform, 1.0f);
        }
        else
        {
            UtilsForTransform.SetLocalScaleX(nameText.transform, 0.8f);
        }
        rewardName.text = des;
        SetCardState(hasGot);
        // For guns, quality picks the name colour; GachaManager passes the commodity amount here.
        if (type == CommodityType.Gun)
        {
            rewardName.textMesh.Color = ShopData.GetGunNameColor(quality);
        }
        else
        {
            rewardName.textMesh.Color = Color.white;
        }
        // With no texture the image keeps whatever region and scale it already had.
        if (tex == null)
        {
            return;
        }
        image.SetImageRegion(tex);
        // Takes the smaller of 80/width and 80/height, capped at 1 so small images are never
        // enlarged; a 160 by 100 region gives 0.5, stored as scale (0.625, 0.714).
        float scale = 80f / image.imageRegion.width > 80f / image.imageRegion.height ? 80f / image.imageRegion.height : 80f / image.imageRegion.width;
        if (scale > 1)
        {
            scale = 1;
        }
        image.transform.localScale = new Vector3(scale / 0.8f, scale / 0.7f, 1);
    }
}
