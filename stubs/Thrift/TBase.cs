// Plain replacement for the Thrift C# runtime: the interface every generated struct implements.
namespace Thrift.Protocol
{
	public interface TBase
	{
		void Read(TProtocol iprot);
		void Write(TProtocol oprot);
	}
}
