// Stand-in for the billing plugin's list of owned Google Play items.
using System.Collections.Generic;

namespace FTRuntime
{
	public class Inventory
	{
		private Dictionary<string, Purchase> _purchases = new Dictionary<string, Purchase>();

		internal void AddPurchase(Purchase purchase)
		{
			_purchases[purchase.GetSku()] = purchase;
		}

		public bool HasPurchase(string sku)
		{
			return _purchases.ContainsKey(sku);
		}

		public Purchase GetPurchase(string sku)
		{
			Purchase purchase;
			_purchases.TryGetValue(sku, out purchase);
			return purchase;
		}
	}
}
