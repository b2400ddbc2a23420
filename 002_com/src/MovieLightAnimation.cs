/*
 * Blink waits startTime, then shows the object for delay seconds and hides it for 0.2 s,
 * endlessly.
 */
using UnityEngine;
using System.Collections;

public class MovieLightAnimation : MonoBehaviour {

	public float startTime;
	public float delay;

	float _t;
	void Awake()
	{
		_t = Time.time;
		// Forces delay to 0.4 s whatever the inspector holds.
		delay = 0.4f;
	}

	/// <summary>
	/// Must be started from a component on another object, since deactivating this object stops
	/// coroutines running on it.
	/// </summary>
	public IEnumerator Blink()
	{
		yield return new WaitForSeconds(startTime);
		while(true)
		{
			gameObject.SetActive(true);
			yield return new WaitForSeconds(delay);
			gameObject.SetActive(false);
			yield return new WaitForSeconds(0.2f);
		}
	}
}
