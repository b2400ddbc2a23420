/*
 * Loops a fade on this object's RectMesh for as long as it stays active. After an initial delay it
 * fades out, waits pauseTime, fades back in, and waits again only when pauseWhenLight is set.
 */
using UnityEngine;
using System.Collections;

public class FadeInOutAnimation : MonoBehaviour {

	public float pauseTime;
	public float delayTime;
	public float loopTime = 1f;
	public bool pauseWhenLight = true;

	void OnEnable()
	{
		// Each enable starts a new loop from the delay. Deactivating the GameObject stops its
		// coroutines, which ends the old loop.
		StartCoroutine(LightFade());
	}

	IEnumerator LightFade()
	{
		yield return new WaitForSeconds(delayTime);
			while (true)
			{
				yield return StartCoroutine(AnimationForCoroutine.RectMeshFadeOut(transform, loopTime, 1f, 0.01f));

				yield return new WaitForSeconds(pauseTime);
				
				yield return StartCoroutine(AnimationForCoroutine.RectMeshFadeIn(transform, loopTime, 0.01f, 1f));

				if (pauseWhenLight)
				{
					yield return new WaitForSeconds(pauseTime);
				}
		}
	}

}
