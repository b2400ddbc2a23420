namespace IDEncrypt
{
	/// <summary>
	/// Turns a number into bytes, most significant byte first.
	/// </summary>
	public class IDEncrypt
	{
		public static void toByteArray(byte[] buffer, int offset, int value, int length)
		{
			for (int i = 0; i < length; i++)
			{
				buffer[offset + i] = (byte)(value >> (8 * (length - 1 - i)));
			}
		}
	}
}
