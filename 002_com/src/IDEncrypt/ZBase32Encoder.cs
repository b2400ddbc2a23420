using System.Text;

namespace IDEncrypt
{
	/// <summary>
	/// z-base-32: five bits a character, most significant first, the last character padded with
	/// zero bits and no padding characters (4 bytes give 7 characters).
	/// </summary>
	public class ZBase32Encoder
	{
		const string Alphabet = "ybndrfg8ejkmcpqxot1uwisza345h769";

		public static string Encode(byte[] data)
		{
			StringBuilder result = new StringBuilder((data.Length * 8 + 4) / 5);
			int buffer = 0;
			int bits = 0;
			for (int i = 0; i < data.Length; i++)
			{
				buffer = (buffer << 8) | data[i];
				bits += 8;
				while (bits >= 5)
				{
					bits -= 5;
					result.Append(Alphabet[(buffer >> bits) & 31]);
				}
			}
			if (bits > 0)
			{
				result.Append(Alphabet[(buffer << (5 - bits)) & 31]);
			}
			return result.ToString();
		}
	}
}
