// Plain replacement for the Thrift C# runtime: the Thrift compact protocol, written from its public specification.
using System;
using System.Collections.Generic;
using Thrift.Transport;

namespace Thrift.Protocol
{
	// Integers are zigzag varints, doubles 8 bytes little-endian, binary and strings a varint length
	// then the bytes (UTF-8). A field header is one byte (id delta << 4 | compact type) when the id
	// grows by 1..15 from the previous field of the same struct, else the type byte and the id as a
	// zigzag varint. A bool field carries its value in the header type (1 true, 2 false).
	public class TCompactProtocol : TProtocol
	{
		private const byte CT_STOP = 0;
		private const byte CT_BOOLEAN_TRUE = 1;
		private const byte CT_BOOLEAN_FALSE = 2;
		private const byte CT_BYTE = 3;
		private const byte CT_I16 = 4;
		private const byte CT_I32 = 5;
		private const byte CT_I64 = 6;
		private const byte CT_DOUBLE = 7;
		private const byte CT_BINARY = 8;
		private const byte CT_LIST = 9;
		private const byte CT_SET = 10;
		private const byte CT_MAP = 11;
		private const byte CT_STRUCT = 12;

		private readonly Stack<short> lastFieldStack = new Stack<short>();
		private short lastFieldId;

		// A bool field's header is written by WriteBool, which knows the value.
		private bool boolFieldPending;
		private TField boolField;

		// A bool field's value read from its header, returned by the next ReadBool.
		private bool? boolValue;

		private readonly byte[] buf = new byte[10];

		public TCompactProtocol(TTransport trans) : base(trans)
		{
		}

		private static byte CompactType(TType type)
		{
			switch (type)
			{
				case TType.Stop: return CT_STOP;
				case TType.Bool: return CT_BOOLEAN_TRUE;
				case TType.Byte: return CT_BYTE;
				case TType.I16: return CT_I16;
				case TType.I32: return CT_I32;
				case TType.I64: return CT_I64;
				case TType.Double: return CT_DOUBLE;
				case TType.String: return CT_BINARY;
				case TType.List: return CT_LIST;
				case TType.Set: return CT_SET;
				case TType.Map: return CT_MAP;
				case TType.Struct: return CT_STRUCT;
			}
			throw new TProtocolException(TProtocolException.INVALID_DATA, "no compact type for " + type);
		}

		private static TType ThriftType(byte type)
		{
			switch ((byte)(type & 0x0f))
			{
				case CT_STOP: return TType.Stop;
				case CT_BOOLEAN_TRUE:
				case CT_BOOLEAN_FALSE: return TType.Bool;
				case CT_BYTE: return TType.Byte;
				case CT_I16: return TType.I16;
				case CT_I32: return TType.I32;
				case CT_I64: return TType.I64;
				case CT_DOUBLE: return TType.Double;
				case CT_BINARY: return TType.String;
				case CT_LIST: return TType.List;
				case CT_SET: return TType.Set;
				case CT_MAP: return TType.Map;
				case CT_STRUCT: return TType.Struct;
			}
			throw new TProtocolException(TProtocolException.INVALID_DATA, "unknown compact type " + (type & 0x0f));
		}

		// ---- writing ----

		private void WriteRawByte(byte b)
		{
			buf[0] = b;
			trans.Write(buf, 0, 1);
		}

		private void WriteVarint32(uint n)
		{
			int i = 0;
			while ((n & ~0x7Fu) != 0)
			{
				buf[i++] = (byte)((n & 0x7F) | 0x80);
				n >>= 7;
			}
			buf[i++] = (byte)n;
			trans.Write(buf, 0, i);
		}

		private static uint ZigZag32(int n)
		{
			return (uint)((n << 1) ^ (n >> 31));
		}

		public override void WriteStructBegin(TStruct struc)
		{
			lastFieldStack.Push(lastFieldId);
			lastFieldId = 0;
		}

		public override void WriteStructEnd()
		{
			lastFieldId = lastFieldStack.Pop();
		}

		public override void WriteFieldBegin(TField field)
		{
			if (field.Type == TType.Bool)
			{
				boolFieldPending = true;
				boolField = field;
				return;
			}
			WriteFieldHeader(field, CompactType(field.Type));
		}

		private void WriteFieldHeader(TField field, byte compactType)
		{
			int delta = field.ID - lastFieldId;
			if (delta > 0 && delta <= 15)
			{
				WriteRawByte((byte)((delta << 4) | compactType));
			}
			else
			{
				WriteRawByte(compactType);
				WriteI16(field.ID);
			}
			lastFieldId = field.ID;
		}

		public override void WriteFieldEnd()
		{
		}

		public override void WriteFieldStop()
		{
			WriteRawByte(CT_STOP);
		}

		public override void WriteMapBegin(TMap map)
		{
			if (map.Count == 0)
			{
				WriteRawByte(0);
				return;
			}
			WriteVarint32((uint)map.Count);
			WriteRawByte((byte)((CompactType(map.KeyType) << 4) | CompactType(map.ValueType)));
		}

		public override void WriteMapEnd()
		{
		}

		private void WriteCollectionBegin(TType elemType, int size)
		{
			if (size < 15)
			{
				WriteRawByte((byte)((size << 4) | CompactType(elemType)));
			}
			else
			{
				WriteRawByte((byte)(0xf0 | CompactType(elemType)));
				WriteVarint32((uint)size);
			}
		}

		public override void WriteListBegin(TList list)
		{
			WriteCollectionBegin(list.ElementType, list.Count);
		}

		public override void WriteListEnd()
		{
		}

		public override void WriteSetBegin(TSet set)
		{
			WriteCollectionBegin(set.ElementType, set.Count);
		}

		public override void WriteSetEnd()
		{
		}

		public override void WriteBool(bool b)
		{
			byte ct = b ? CT_BOOLEAN_TRUE : CT_BOOLEAN_FALSE;
			if (boolFieldPending)
			{
				boolFieldPending = false;
				WriteFieldHeader(boolField, ct);
			}
			else
			{
				WriteRawByte(ct);
			}
		}

		public override void WriteByte(byte b)
		{
			WriteRawByte(b);
		}

		public override void WriteI16(short i16)
		{
			WriteVarint32(ZigZag32(i16));
		}

		public override void WriteI32(int i32)
		{
			WriteVarint32(ZigZag32(i32));
		}

		public override void WriteDouble(double d)
		{
			byte[] data = BitConverter.GetBytes(d);
			if (!BitConverter.IsLittleEndian)
				Array.Reverse(data);
			trans.Write(data, 0, 8);
		}

		public override void WriteBinary(byte[] b)
		{
			WriteVarint32((uint)b.Length);
			trans.Write(b, 0, b.Length);
		}

		// ---- reading ----

		private byte ReadRawByte()
		{
			trans.ReadAll(buf, 0, 1);
			return buf[0];
		}

		private uint ReadVarint32()
		{
			uint result = 0;
			int shift = 0;
			while (true)
			{
				byte b = ReadRawByte();
				result |= (uint)(b & 0x7f) << shift;
				if ((b & 0x80) == 0)
					return result;
				shift += 7;
				if (shift > 28 + 7)
					throw new TProtocolException(TProtocolException.INVALID_DATA, "varint too long");
			}
		}

		private ulong ReadVarint64()
		{
			ulong result = 0;
			int shift = 0;
			while (true)
			{
				byte b = ReadRawByte();
				result |= (ulong)(b & 0x7f) << shift;
				if ((b & 0x80) == 0)
					return result;
				shift += 7;
				if (shift > 63)
					throw new TProtocolException(TProtocolException.INVALID_DATA, "varint too long");
			}
		}

		private static int UnZigZag32(uint n)
		{
			return (int)(n >> 1) ^ -(int)(n & 1);
		}

		private static long UnZigZag64(ulong n)
		{
			return (long)(n >> 1) ^ -(long)(n & 1);
		}

		private int ReadSize()
		{
			int size = (int)ReadVarint32();
			if (size < 0)
				throw new TProtocolException(TProtocolException.NEGATIVE_SIZE, "negative size " + size);
			return size;
		}

		public override TStruct ReadStructBegin()
		{
			lastFieldStack.Push(lastFieldId);
			lastFieldId = 0;
			return new TStruct("");
		}

		public override void ReadStructEnd()
		{
			lastFieldId = lastFieldStack.Pop();
		}

		public override TField ReadFieldBegin()
		{
			byte header = ReadRawByte();
			byte ct = (byte)(header & 0x0f);
			if (ct == CT_STOP)
				return new TField("", TType.Stop, 0);

			int delta = header >> 4;
			short id = delta == 0 ? ReadI16() : (short)(lastFieldId + delta);
			TField field = new TField("", ThriftType(ct), id);
			if (ct == CT_BOOLEAN_TRUE || ct == CT_BOOLEAN_FALSE)
				boolValue = ct == CT_BOOLEAN_TRUE;
			lastFieldId = id;
			return field;
		}

		public override void ReadFieldEnd()
		{
		}

		public override TMap ReadMapBegin()
		{
			int size = ReadSize();
			byte kv = size == 0 ? (byte)0 : ReadRawByte();
			if (size == 0)
				return new TMap(TType.Stop, TType.Stop, 0);
			return new TMap(ThriftType((byte)(kv >> 4)), ThriftType(kv), size);
		}

		public override void ReadMapEnd()
		{
		}

		public override TList ReadListBegin()
		{
			byte header = ReadRawByte();
			int size = (header >> 4) & 0x0f;
			if (size == 15)
				size = ReadSize();
			return new TList(ThriftType(header), size);
		}

		public override void ReadListEnd()
		{
		}

		public override TSet ReadSetBegin()
		{
			return new TSet(ReadListBegin());
		}

		public override void ReadSetEnd()
		{
		}

		public override bool ReadBool()
		{
			if (boolValue.HasValue)
			{
				bool b = boolValue.Value;
				boolValue = null;
				return b;
			}
			return ReadRawByte() == CT_BOOLEAN_TRUE;
		}

		public override byte ReadByte()
		{
			return ReadRawByte();
		}

		public override short ReadI16()
		{
			return (short)UnZigZag32(ReadVarint32());
		}

		public override int ReadI32()
		{
			return UnZigZag32(ReadVarint32());
		}

		public override long ReadI64()
		{
			return UnZigZag64(ReadVarint64());
		}

		public override double ReadDouble()
		{
			byte[] data = new byte[8];
			trans.ReadAll(data, 0, 8);
			if (!BitConverter.IsLittleEndian)
				Array.Reverse(data);
			return BitConverter.ToDouble(data, 0);
		}

		public override byte[] ReadBinary()
		{
			int length = ReadSize();
			byte[] data = new byte[length];
			if (length > 0)
				trans.ReadAll(data, 0, length);
			return data;
		}
	}
}
