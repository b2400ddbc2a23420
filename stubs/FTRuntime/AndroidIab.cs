// Stand-in for the Google Play billing plugin: unpaid, every purchase is cancelled and nothing is owned, unless a test sets a purchase.
using System;
using System.Collections.Generic;

namespace FTRuntime
{
	public class AndroidIab
	{
		private static Purchase _testPurchase;

		/// <summary>
		/// For tests only: the purchase the next purchase flow of its sku returns, owned until consumed.
		/// </summary>
		public static void TestSetPurchase(Purchase purchase)
		{
			_testPurchase = purchase;
		}

		public static void Init(string publicKey)
		{
		}

		public static void StartSetup(Action<IabResult> onSetupFinished)
		{
			onSetupFinished(new IabResult(IabResult.BILLING_RESPONSE_RESULT_OK, "Setup successful."));
		}

		public static void LaunchPurchaseFlow(string sku, int requestCode, Action<IabResult, Purchase> onPurchaseFinished, string extraData)
		{
			// No purchase screen, unlike Google Play: the callback runs at once, giving the test
			// purchase if its sku matches, else a cancel.
			if (_testPurchase != null && _testPurchase.GetSku() == sku)
				onPurchaseFinished(new IabResult(IabResult.BILLING_RESPONSE_RESULT_OK, "Success"), _testPurchase);
			else
				onPurchaseFinished(new IabResult(IabResult.IABHELPER_USER_CANCELLED, "User canceled."), null);
		}

		public static void QueryInventoryAsync(Action<IabResult, Inventory> onQueryFinished)
		{
			Inventory inventory = new Inventory();
			if (_testPurchase != null)
				inventory.AddPurchase(_testPurchase);
			onQueryFinished(new IabResult(IabResult.BILLING_RESPONSE_RESULT_OK, "Inventory refresh successful."), inventory);
		}

		public static void ConsumeAsync(Purchase purchase, Action<Purchase, IabResult> onConsumeFinished)
		{
			onConsumeFinished(purchase, Consume(purchase));
		}

		public static void ConsumeAsync(List<Purchase> purchases, Action<List<Purchase>, List<IabResult>> onConsumeMultiFinished)
		{
			List<IabResult> results = new List<IabResult>();
			foreach (Purchase purchase in purchases)
				results.Add(Consume(purchase));
			onConsumeMultiFinished(purchases, results);
		}

		private static IabResult Consume(Purchase purchase)
		{
			// Only the test Purchase object itself is owned, not an equal copy.
			if (purchase == null || purchase != _testPurchase)
				return new IabResult(IabResult.BILLING_RESPONSE_RESULT_ITEM_NOT_OWNED, "Item not owned.");
			_testPurchase = null;
			return new IabResult(IabResult.BILLING_RESPONSE_RESULT_OK, "Successful consume of sku " + purchase.GetSku());
		}
	}
}
