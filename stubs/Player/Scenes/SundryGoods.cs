// The start's stand-in for the SundryGoods scene file (see Scenes.cs).
namespace Player
{
	public static partial class Scenes
	{
		// The shop: its manager builds the twelve slots from the goods prefab into the two pages of
		// the shelf (guns, then the rest, which the arrows page between) and starts its flow in
		// Awake; the buy and refresh buttons and the arrows at their own spots, clear of the slots;
		// the back key returns to the scene before.
		const string SundryGoods = """
		{
			"SundryGoodsManager": { "SundryGoodsManager": {
				"buyButton": "/BuyButton",
				"refreshButton": "/RefreshButton",
				"leftArrow": "/LeftArrow",
				"rightArrow": "/RightArrow",
				"prefabGoods": "Local/Prefabs/UI/SundryGoods/GoodsItem",
				"goodsWrapper": "/GoodsWrapper",
				"gunsWrapper": "/GoodsWrapper/GunsWrapper",
				"othersWrapper": "/GoodsWrapper/OthersWrapper"
			} },
			"GoodsWrapper": { "position": [0, -10, 0], "UILandscapeListDefalutController": {} },
			"BuyButton": { "position": [290, -200, -10], "TouchableObject": {}, "Rectangle": { "_size": [120, 50] } },
			"RefreshButton": { "position": [-290, 200, -10], "TouchableObject": {}, "Rectangle": { "_size": [100, 40] } },
			"LeftArrow": { "position": [-260, -215, -10], "TouchableObject": {}, "Rectangle": { "_size": [40, 40] } },
			"RightArrow": { "position": [180, -215, -10], "TouchableObject": {}, "Rectangle": { "_size": [40, 40] } },
			"BackController": { "BackController": {} }
		}
		""";
	}
}
