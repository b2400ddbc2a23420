// Stand-in for the AdX install/revenue tracker: keeps every event it is sent.
using System.Collections.Generic;

namespace com.lantevan.xnetwork.tracker
{
	public class AdxController
	{
		public static readonly AdxController INSTANCE = new AdxController();

		public readonly List<string> RecordedEvents = new List<string>();

		public void recordEvent(string price)
		{
			RecordedEvents.Add(price);
		}
	}
}
