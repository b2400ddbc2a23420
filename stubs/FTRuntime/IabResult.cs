// Stand-in for the billing plugin's result of one Google Play billing call.
namespace FTRuntime
{
	public class IabResult
	{
		public const int BILLING_RESPONSE_RESULT_OK = 0;
		public const int BILLING_RESPONSE_RESULT_ITEM_NOT_OWNED = 8;
		public const int IABHELPER_USER_CANCELLED = -1005;

		private int _response;
		private string _message;

		public IabResult(int response, string message)
		{
			_response = response;
			_message = message;
		}

		public int response
		{
			get { return _response; }
		}

		public bool isSuccess
		{
			get { return _response == BILLING_RESPONSE_RESULT_OK; }
		}

		public override string ToString()
		{
			return "IabResult: " + _message + " (response: " + _response + ")";
		}
	}
}
