using System.Collections;
using UnityEngine;

/// <summary>
/// Clouds that close over the mission map and part again while one map swaps for another;
/// isActive blocks the back key meanwhile.
/// </summary>
public class CloudAnimation : MonoBehaviour
{
	public static bool isActive;

	public Transform leftCloud;
	public Transform rightCloud;
	public float time = 1f;
	public float distance = 600;

	public IEnumerator Play()
	{
		isActive = true;
		gameObject.SetActive(true);
		float t = 0;
		while (t < time)
		{
			t += Time.deltaTime;
			// 0 -> 1 -> 0: closed at half time, when the maps swap.
			float open = 1 - Mathf.Sin(Mathf.Clamp01(t / time) * Mathf.PI);
			leftCloud.localPosition = new Vector3(-distance * open, leftCloud.localPosition.y, leftCloud.localPosition.z);
			rightCloud.localPosition = new Vector3(distance * open, rightCloud.localPosition.y, rightCloud.localPosition.z);
			yield return null;
		}
		gameObject.SetActive(false);
		isActive = false;
	}

	void OnDestroy()
	{
		isActive = false;
	}
}
