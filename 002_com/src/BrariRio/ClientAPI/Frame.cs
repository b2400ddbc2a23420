using System.IO;

namespace BrariRio.ClientAPI
{
	/// <summary>
	/// One frame on the game connection, in the layout described at the top of Client.cs. Used by
	/// the client and by the server on the other end.
	/// </summary>
	public class Frame
	{
		public const int HeaderSize = 18;

		public short MessageId;
		public int RequestNo;
		public int Type;
		public int GameId;
		public uint UserId;
		public byte[] Payload;

		/// <summary>Writes the whole frame with one Write call, so that frames from several threads don't interleave when the caller locks around it.</summary>
		public static void Write(Stream stream, Frame frame)
		{
			byte[] payload = frame.Payload ?? new byte[0];
			int length = HeaderSize + payload.Length;
			byte[] buf = new byte[4 + length];
			int pos = 0;
			PutInt(buf, ref pos, length);
			buf[pos++] = (byte)(frame.MessageId >> 8);
			buf[pos++] = (byte)frame.MessageId;
			PutInt(buf, ref pos, frame.RequestNo);
			PutInt(buf, ref pos, frame.Type);
			PutInt(buf, ref pos, frame.GameId);
			PutInt(buf, ref pos, (int)frame.UserId);
			System.Array.Copy(payload, 0, buf, pos, payload.Length);
			stream.Write(buf, 0, buf.Length);
			stream.Flush();
		}

		/// <summary>Reads the next frame; null when the stream ends between frames.</summary>
		public static Frame Read(Stream stream)
		{
			byte[] len = new byte[4];
			if (!ReadFully(stream, len, true))
				return null;
			int pos = 0;
			int length = GetInt(len, ref pos);
			if (length < HeaderSize)
				throw new IOException("bad frame length " + length);

			byte[] body = new byte[length];
			ReadFully(stream, body, false);
			pos = 0;
			Frame frame = new Frame();
			frame.MessageId = (short)((body[0] << 8) | body[1]);
			pos = 2;
			frame.RequestNo = GetInt(body, ref pos);
			frame.Type = GetInt(body, ref pos);
			frame.GameId = GetInt(body, ref pos);
			frame.UserId = (uint)GetInt(body, ref pos);
			frame.Payload = new byte[length - HeaderSize];
			System.Array.Copy(body, HeaderSize, frame.Payload, 0, frame.Payload.Length);
			return frame;
		}

		private static bool ReadFully(Stream stream, byte[] buf, bool endAllowed)
		{
			int got = 0;
			while (got < buf.Length)
			{
				int n = stream.Read(buf, got, buf.Length - got);
				if (n <= 0)
				{
					if (got == 0 && endAllowed)
						return false;
					throw new EndOfStreamException("connection closed inside a frame");
				}
				got += n;
			}
			return true;
		}

		private static void PutInt(byte[] buf, ref int pos, int value)
		{
			buf[pos++] = (byte)(value >> 24);
			buf[pos++] = (byte)(value >> 16);
			buf[pos++] = (byte)(value >> 8);
			buf[pos++] = (byte)value;
		}

		private static int GetInt(byte[] buf, ref int pos)
		{
			int value = (buf[pos] << 24) | (buf[pos + 1] << 16) | (buf[pos + 2] << 8) | buf[pos + 3];
			pos += 4;
			return value;
		}
	}
}
