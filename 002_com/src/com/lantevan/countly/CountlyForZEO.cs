using System.Collections.Generic;
using com.lantevan.countly;
using UnityEngine;

/// <summary>
/// The game's second Countly-based event sender: keeps every event it is sent and forwards it to
/// Apsalar (DataAnalysis.SendApsalarEvent).
/// </summary>
public class CountlyForZEO : MonoBehaviour
{
	public static readonly List<CountlyEvent> PostedEvents = new List<CountlyEvent>();

	private static CountlyForZEO _instance;

	public bool AutoStart = true;
	public string ServerURL;
	public string AppKey;
	public string AppVersion;

	public static CountlyForZEO Instance
	{
		get
		{
			if (_instance == null)
				_instance = new GameObject("CountlyForZEO").AddComponent<CountlyForZEO>();
			return _instance;
		}
	}

	private void Awake()
	{
		if (_instance == null)
			_instance = this;
	}

	public void Init(string serverURL, string appKey, string appVersion)
	{
		ServerURL = serverURL;
		AppKey = appKey;
		AppVersion = appVersion;
	}

	public void PostEvent(CountlyEvent evt, bool immediately)
	{
		PostedEvents.Add(evt);
		DataAnalysis.SendApsalarEvent(evt);
	}
}
