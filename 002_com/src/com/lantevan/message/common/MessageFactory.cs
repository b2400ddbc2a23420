using System.IO;
using Thrift.Protocol;
using Thrift.Transport;
using BrariRio.ClientAPI;

namespace com.lantevan.message.common
{
	/// <summary>
	/// The ids and payloads of the version server's replies. Like the game server's factory, the
	/// payload is the compact protocol and the id travels beside it.
	/// </summary>
	public class MessageFactory : IGameMessageFactory
	{
		public const short VersionResponseId = 1;
		public const short AssetVersionInfoId = 2;

		public short getIndex(TBase msg)
		{
			if (msg is HttpClient.VersionResponse)
				return VersionResponseId;
			if (msg is Lantevan.common.AssetVersionInfo)
				return AssetVersionInfoId;
			return -1;
		}

		public byte[] serialize(TBase msg)
		{
			MemoryStream ms = new MemoryStream();
			msg.Write(new TCompactProtocol(new TStreamTransport(ms, ms)));
			return ms.ToArray();
		}

		public TBase create(int index, byte[] data)
		{
			TBase msg;
			switch (index)
			{
				case VersionResponseId:
					msg = new HttpClient.VersionResponse();
					break;
				case AssetVersionInfoId:
					msg = new Lantevan.common.AssetVersionInfo();
					break;
				default:
					return null;
			}
			MemoryStream ms = new MemoryStream(data);
			msg.Read(new TCompactProtocol(new TStreamTransport(ms, ms)));
			return msg;
		}
	}
}
