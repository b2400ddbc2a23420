using System;

/// <summary>
/// Tells the daily task buttons to recheck their red dot.
/// </summary>
public class UIListenerControl
{
	public static event Action delegateDailyTaskCheck;

	public static void CheckDailyTack()
	{
		if (delegateDailyTaskCheck != null)
		{
			delegateDailyTaskCheck();
		}
	}
}
