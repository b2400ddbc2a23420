// Plain replacement for the Thrift C# runtime: the exceptions it throws.
using System;

namespace Thrift
{
	public class TException : Exception
	{
		public TException()
		{
		}

		public TException(string message) : base(message)
		{
		}
	}
}

namespace Thrift.Protocol
{
	public class TProtocolException : TException
	{
		/// <summary>
		/// The library defines more error codes than these two.
		/// </summary>
		public const int INVALID_DATA = 1;
		public const int NEGATIVE_SIZE = 2;

		public TProtocolException(int type, string message = null) : base(message)
		{
			Type = type;
		}

		public int Type { get; private set; }
	}
}

namespace Thrift.Transport
{
	public class TTransportException : TException
	{
		public TTransportException(string message) : base(message)
		{
		}
	}
}
