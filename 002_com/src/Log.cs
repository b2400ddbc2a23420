using UnityEngine;

/// <summary>
/// The game's log lines, written through the engine's Debug log.
/// </summary>
public static class Log
{
	public static void Normal(object message)
	{
		Debug.Log(message);
	}

	public static void Warn(object message)
	{
		Debug.LogWarning(message);
	}

	public static void Error(object message)
	{
		Debug.LogError(message);
	}
}
