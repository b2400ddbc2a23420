using Thrift.Protocol;

namespace BrariRio.ClientAPI
{
	/// <summary>A reply to a request, or null when none came in time or the connection is down.</summary>
	public delegate void onMessage(TBase message, object state);

	/// <summary>The connection dropped without disconnect() being called.</summary>
	public delegate void onDisconnect();

	public delegate void onLogger(string tag, string message);

	/// <summary>A connect attempt ended, well or not: ask hasConnected().</summary>
	public delegate void onConnect(object state);
}
