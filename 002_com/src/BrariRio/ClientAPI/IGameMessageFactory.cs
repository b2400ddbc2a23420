using Thrift.Protocol;

namespace BrariRio.ClientAPI
{
	/// <summary>
	/// Maps message types to the numeric ids that travel in a frame, and turns a message into its
	/// payload bytes and back.
	/// </summary>
	public interface IGameMessageFactory
	{
		/// <summary>The id of msg's type, or -1 when the type is unknown.</summary>
		short getIndex(TBase msg);

		byte[] serialize(TBase msg);

		/// <summary>A new message of the type named by index, read from data; null for an unknown id.</summary>
		TBase create(int index, byte[] data);
	}
}
