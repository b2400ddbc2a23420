// Stand-in for the native Android system helper (wake lock, current activity): does nothing, no activity.
using UnityEngine;

public class AndroidSystem
{
	public static AndroidJavaObject currentActivity
	{
		get { return null; }
	}

	public static void AquireScreenAwake()
	{
	}

	public static void ReleaseScreenAwake()
	{
	}
}
