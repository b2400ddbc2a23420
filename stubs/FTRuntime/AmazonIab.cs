// Stand-in for the Amazon in-app purchasing plugin: no user is signed in and no purchase or update ever arrives.
using System;

namespace FTRuntime
{
	public class AmazonReceipt
	{
		public string id;
	}

	public class AmazonIab
	{
		public static string userId;

		public static void Init()
		{
		}

		public static void SetPurchaseListener(Action<AmazonReceipt> onSuccess, Action<string> onFailed)
		{
		}

		public static void SetGetUserDataListener(Action onSuccess, Action onFailed)
		{
		}

		public static void SetPurchaseUpdateListener(Action<AmazonReceipt> onUpdate, Action onFailed)
		{
		}
	}
}
