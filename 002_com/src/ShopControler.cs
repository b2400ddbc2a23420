/*
 * Forwards a commodity to delegateOnShowGoods subscribers when ShowGoodsDetail is called; without
 * subscribers, nothing happens.
 */
using System;

public class ShopControler
{
    public static event Action<com.lantevan.shop.Commodity> delegateOnShowGoods;

    public static void ShowGoodsDetail(com.lantevan.shop.Commodity goodsData)
    {
        if (ShopControler.delegateOnShowGoods != null)
        {
            ShopControler.delegateOnShowGoods(goodsData);
        }
    }
}
