using System;
using System.IO;
using System.Threading.Tasks;
using Thrift.Protocol;
using BrariRio.ClientAPI;

namespace HttpClient
{
	public delegate void onVersionResponse(VersionResponse response, object state);

	/// <summary>
	/// Asks the version server over HTTP. A check is a GET with its parameters in the query:
	///   {url}/version?package=P&amp;version=V&amp;os=O&amp;count=N          answers a VersionResponse
	///   {url}/resource?package=P&amp;module=M&amp;version=V&amp;os=O        answers an AssetVersionInfo
	/// The answer's body is one frame as on the game connection (BrariRio.ClientAPI.Frame): the
	/// message id from the factory and the message in the compact protocol. The callback runs on a
	/// worker thread, with null when the server can't be reached or answers something else.
	/// </summary>
	public class VersionCheck
	{
		private static readonly global::System.Net.Http.HttpClient http = new global::System.Net.Http.HttpClient { Timeout = TimeSpan.FromSeconds(15) };

		private readonly string url;
		private readonly string os;
		private readonly IGameMessageFactory factory;

		public VersionCheck(string url, string os, IGameMessageFactory factory)
		{
			this.url = url.TrimEnd('/');
			this.os = os;
			this.factory = factory;
		}

		public void asynCheckVersion(int count, string packageName, string version, onVersionResponse callback, object state)
		{
			Get("/version?package=" + Uri.EscapeDataString(packageName) + "&version=" + Uri.EscapeDataString(version)
				+ "&os=" + Uri.EscapeDataString(os) + "&count=" + count,
				message => callback(message as VersionResponse, state));
		}

		public void asynCheckResourceVersion(string packageName, int module, int version, onMessage callback, object state)
		{
			Get("/resource?package=" + Uri.EscapeDataString(packageName) + "&module=" + module + "&version=" + version
				+ "&os=" + Uri.EscapeDataString(os),
				message => callback(message, state));
		}

		private void Get(string query, Action<TBase> onDone)
		{
			http.GetByteArrayAsync(url + query).ContinueWith(task =>
			{
				TBase message = null;
				if (task.Status == TaskStatus.RanToCompletion)
				{
					try
					{
						Frame frame = Frame.Read(new MemoryStream(task.Result));
						if (frame != null)
							message = factory.create(frame.MessageId, frame.Payload);
					}
					catch (Exception e)
					{
						UnityEngine.Debug.LogWarning("VersionCheck: bad answer to " + query + ": " + e.Message);
					}
				}
				onDone(message);
			});
		}
	}
}
