// Plain replacement for the Thrift C# runtime: the byte transport under a protocol.
namespace Thrift.Transport
{
	public abstract class TTransport : System.IDisposable
	{
		public abstract void Open();
		public abstract void Close();
		public abstract int Read(byte[] buf, int off, int len);
		public abstract void Write(byte[] buf, int off, int len);

		public virtual void Flush()
		{
		}

		public void Write(byte[] buf)
		{
			Write(buf, 0, buf.Length);
		}

		// Reads exactly len bytes or throws when the input ends first.
		public int ReadAll(byte[] buf, int off, int len)
		{
			int got = 0;
			while (got < len)
			{
				int n = Read(buf, off + got, len - got);
				if (n <= 0)
					throw new TTransportException("Cannot read, remote side has closed");
				got += n;
			}
			return got;
		}

		public void Dispose()
		{
			Close();
		}
	}
}
