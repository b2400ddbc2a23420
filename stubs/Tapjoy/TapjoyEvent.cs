// Stand-in for the Tapjoy plugin's placement event: sending always fails, as the plugin never connects.
public interface ITapjoyEvent
{
	void SendEventSucceeded(TapjoyEvent tapjoyEvent, bool contentIsAvailable);
	void SendEventFailed(TapjoyEvent tapjoyEvent, string error);
	void ContentDidAppear(TapjoyEvent tapjoyEvent);
	void ContentDidDisappear(TapjoyEvent tapjoyEvent);
	void ContentIsReady(TapjoyEvent tapjoyEvent, int status);
	void DidRequestAction(TapjoyEvent tapjoyEvent, TapjoyEventRequest request);
}

public class TapjoyEventRequest
{
	public int type;
	public string identifier;
	public int quantity;

	public void EventRequestCompleted()
	{
	}
}

public class TapjoyEvent
{
	private string _name;
	private ITapjoyEvent _callback;

	public TapjoyEvent(string eventName, ITapjoyEvent callback)
	{
		_name = eventName;
		_callback = callback;
	}

	public string GetName()
	{
		return _name;
	}

	public void EnablePreload(bool enable)
	{
	}

	public void Send()
	{
		// The failure arrives before Send returns, where the plugin answers later from its server.
		_callback.SendEventFailed(this, "Tapjoy is not connected");
	}
}
