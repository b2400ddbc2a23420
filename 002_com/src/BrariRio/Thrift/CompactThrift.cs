/*
 * Turns Thrift structs into compact-protocol bytes and back. Each call wraps its own MemoryStream
 * as both the input and the output side of a stream transport.
 */
namespace BrariRio.Thrift {
	using global::Thrift.Protocol;
	using global::Thrift.Transport;
  using System.IO;
	
	using global::Thrift;
	using global::Thrift.Collections;
	
  public static class CompactThrift {

    public static T deserialize<T>(byte[] payload) where T : TBase, new() {
      var ms = new MemoryStream(payload);
      TProtocol protocol = new TCompactProtocol(new TStreamTransport(ms, ms));
      var objectToRead = new T();
      
      // Read fills the freshly built instance from the payload. The new() constraint on T is what
      // lets deserialize create that instance.
      objectToRead.Read (protocol);
  		return objectToRead;
    }
  	
    public static byte[] serialize (TBase objectToSerialize) {
      var ms = new MemoryStream();
      TProtocol protocol = new TCompactProtocol(new TStreamTransport(ms, ms));
	    
      objectToSerialize.Write(protocol);
      return ms.ToArray();
    }
    
  }
}
