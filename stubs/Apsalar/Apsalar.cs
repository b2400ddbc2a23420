// Stand-in for the Apsalar tracking SDK: keeps every event it is sent.
using System.Collections.Generic;

namespace com.lantevan.glR.dc.utils
{
	public class Apsalar
	{
		public static readonly List<KeyValuePair<string, Dictionary<string, object>>> SentEvents = new List<KeyValuePair<string, Dictionary<string, object>>>();

		public static void SendEvent(Dictionary<string, object> args, string eventName)
		{
			SentEvents.Add(new KeyValuePair<string, Dictionary<string, object>>(eventName, args));
		}
	}
}
