// Plain replacement for the Thrift C# runtime: a transport over an input and an output stream.
using System.IO;

namespace Thrift.Transport
{
	public class TStreamTransport : TTransport
	{
		protected Stream inputStream;
		protected Stream outputStream;

		public TStreamTransport(Stream inputStream, Stream outputStream)
		{
			this.inputStream = inputStream;
			this.outputStream = outputStream;
		}

		public override void Open()
		{
		}

		public override void Close()
		{
			if (inputStream != null)
				inputStream.Close();
			if (outputStream != null && outputStream != inputStream)
				outputStream.Close();
			inputStream = null;
			outputStream = null;
		}

		public override int Read(byte[] buf, int off, int len)
		{
			if (inputStream == null)
				throw new TTransportException("Cannot read from null inputstream");
			return inputStream.Read(buf, off, len);
		}

		public override void Write(byte[] buf, int off, int len)
		{
			if (outputStream == null)
				throw new TTransportException("Cannot write to null outputstream");
			outputStream.Write(buf, off, len);
		}

		public override void Flush()
		{
			// A missing output stream makes Flush do nothing here, while the Thrift transport
			// throws a TTransportException.
			if (outputStream != null)
				outputStream.Flush();
		}
	}
}
