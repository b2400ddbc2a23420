// Stand-in for the Countly SDK's event record.
using System.Collections.Generic;

namespace com.lantevan.countly
{
	public class CountlyEvent
	{
		public string Key;
		public int Count;
		public double? Sum;
		public Dictionary<string, string> Segmentation;
	}
}
