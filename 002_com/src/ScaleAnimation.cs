/*
 * While active, waits startTime and then repeats a cycle. Each cycle snaps the object to
 * fromScale, grows it to toScale over half of time, shrinks it back over the other half, and waits
 * delayTime.
 */
using System.Collections;
using UnityEngine;

public class ScaleAnimation : MonoBehaviour
{

	public float startTime;
	public float delayTime;

	public float fromScale = 1;
	public float toScale = 1.1f;
	public float time = 3;

	void OnEnable()
	{
		StartCoroutine(ScaleSelf());

	}

	IEnumerator ScaleSelf()
	{
		yield return new WaitForSeconds(startTime);
		while (true)
		{
			transform.localScale = new Vector3(fromScale, fromScale, 1);

			iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(toScale, toScale, 1), "time", time/2, "easetype", iTween.EaseType.linear));

			// Both tweens are queued at once; the delay of time/2 makes the shrink start when the
			// grow ends.
			iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(fromScale, fromScale, 1), "delay", time/2, "time", time/2, "easetype", iTween.EaseType.linear));

			// One cycle lasts time + delayTime; the defaults give 1.5 s up, 1.5 s down and no
			// pause.
			yield return new WaitForSeconds(time + delayTime);
		}
	}
}
