// The start's stand-in for the SundryGoods scene file (see Scenes.cs).
namespace Player
{
	public static partial class Scenes
	{
		// The shop: its manager builds the screen and starts its flow in Awake; the back key returns
		// to the scene before.
		const string SundryGoods = """
		{
			"SundryGoodsManager": { "SundryGoodsManager": {} },
			"BackController": { "BackController": {} }
		}
		""";
	}
}
