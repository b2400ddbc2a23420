/// <summary>
/// The offerwall where the player earns free gems; the gems come back through TapjoyControl.
/// </summary>
public static class FreeGems
{
	public static void ShowOffWall(string clickPlace)
	{
		DataAnalysis.ClickOfferwall(clickPlace);
		TapjoyPlugin.ShowOffers();
	}
}
