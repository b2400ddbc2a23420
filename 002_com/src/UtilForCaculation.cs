/// <summary>
/// Number formatting for the price and amount labels.
/// </summary>
public static class UtilForCaculation
{
	/// <summary>
	/// Groups the digits of a whole number by thousands: "1234567" gives "1,234,567".
	/// </summary>
	public static string GetNumberString(string number)
	{
		string sign = number.StartsWith("-") ? "-" : string.Empty;
		string digits = number.Substring(sign.Length);
		for (int i = digits.Length - 3; i > 0; i -= 3)
		{
			digits = digits.Insert(i, ",");
		}
		return sign + digits;
	}
}
