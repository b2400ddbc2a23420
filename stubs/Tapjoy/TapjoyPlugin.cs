// Stand-in for the Tapjoy Unity plugin: it never connects, so no points, offers or ads are available.
using System;
using System.Collections.Generic;

public enum TapjoyViewType
{
}

public class TapjoyPlugin
{
	public static event Action connectCallSucceeded;
	public static event Action connectCallFailed;
	public static event Action<int> getTapPointsSucceeded;
	public static event Action getTapPointsFailed;
	public static event Action<int> spendTapPointsSucceeded;
	public static event Action spendTapPointsFailed;
	public static event Action awardTapPointsSucceeded;
	public static event Action awardTapPointsFailed;
	public static event Action<int> tapPointsEarned;
	public static event Action getFullScreenAdSucceeded;
	public static event Action getFullScreenAdFailed;
	public static event Action getDisplayAdSucceeded;
	public static event Action getDisplayAdFailed;
	public static event Action videoAdStarted;
	public static event Action videoAdFailed;
	public static event Action videoAdCompleted;
	public static event Action<TapjoyViewType> viewOpened;
	public static event Action<TapjoyViewType> viewClosed;
	public static event Action showOffersFailed;

	public static void RequestTapjoyConnect(string appID, string secretKey, Dictionary<string, object> flags)
	{
		// Fires the failure event before returning and ignores the ID, key and flags, where the
		// plugin answers later, after contacting its server.
		if (connectCallFailed != null)
			connectCallFailed();
	}

	public static void GetTapPoints()
	{
		if (getTapPointsFailed != null)
			getTapPointsFailed();
	}

	public static int QueryTapPoints()
	{
		return 0;
	}

	public static void SpendTapPoints(int points)
	{
		if (spendTapPointsFailed != null)
			spendTapPointsFailed();
	}

	public static void ShowOffers()
	{
		if (showOffersFailed != null)
			showOffersFailed();
	}

	public static void ShowDefaultEarnedCurrencyAlert()
	{
	}

	public static void ShowFullScreenAd()
	{
	}

	public static void ShowDisplayAd()
	{
	}

	public static void AppPause()
	{
	}

	public static void AppResume()
	{
	}
}
