// Stand-in for the billing plugin's record of one Google Play purchase.
namespace FTRuntime
{
	public class Purchase
	{
		private string _sku;
		private string _originalJson;
		private string _signature;

		public Purchase(string sku, string originalJson, string signature)
		{
			_sku = sku;
			_originalJson = originalJson;
			_signature = signature;
		}

		public string GetSku()
		{
			return _sku;
		}

		public string GetOriginalJson()
		{
			return _originalJson;
		}

		public string GetSignature()
		{
			return _signature;
		}
	}
}
