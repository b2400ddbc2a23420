using Thrift.Protocol;

namespace BrariRio.ClientAPI
{
	/// <summary>
	/// Hands a received message to the handler for its own type.
	/// </summary>
	public interface IGameMessageCracker
	{
		void dispatch(TBase msg, object obj);
	}
}
