/*
 * A shop item asset that stores display and price data and picks the image to show from its
 * commodity type.
 */
using com.lantevan.shop;
using UnityEngine;

public class ScriptableGoods : ScriptableObject
{
    public int id = 1101;
    public CommodityType type;
    public int level;
    public CostType costType;
    public TextureRegion imageTexture;

    public string goodsName;
    public int Amount;
    public int price;
    public int goodsId;
    public string description;
    public ScriptableObject goodsInfo;
    [HideInInspector]
    public double discount = 1;


    /// <summary>
    /// Coin, diamond and upgrade stone items use imageTexture directly. A gun uses the first show
    /// texture of the GunTextureData in goodsInfo, a normal material uses the image of a
    /// MaterialNormal, and a key material is looked up by goodsId. The 'as' cast gives null for any
    /// other asset type, while the explicit cast throws InvalidCastException.
    /// </summary>
    public TextureRegion GetTexture()
    {
        switch (type)
        {
            case CommodityType.Coin:
            case CommodityType.Diamond:
            case CommodityType.UpgradeStone:
                return imageTexture;
            
            case CommodityType.Gun:
                GunTextureData gunTextureData = goodsInfo as GunTextureData;
                return gunTextureData.texturesShow[0];
            case CommodityType.NormalMaterial:
                return ((MaterialNormal)goodsInfo).image;
            case CommodityType.KeyMaterial:
                return StaticData.GetKeyMaterialImage(goodsId);
            default:
                return imageTexture;
        }
    }
}
