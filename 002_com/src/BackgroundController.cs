using UnityEngine;

/// <summary>
/// The battle background; explosions and hits shake it.
/// </summary>
public class BackgroundController : MonoBehaviour
{
	private static BackgroundController _instance;

	private void Awake()
	{
		_instance = this;
	}

	public static void Shake()
	{
		ShakeBy(10);
	}

	public static void ShakeSmall()
	{
		ShakeBy(4);
	}

	private static void ShakeBy(float amount)
	{
		if (_instance != null)
		{
			iTween.ShakePosition(_instance.gameObject, new Vector3(amount, amount, 0), 0.3f);
		}
	}
}
