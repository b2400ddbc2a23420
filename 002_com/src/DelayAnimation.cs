using System.Collections;
using UnityEngine;

public class DelayAnimation : BaseMonoBehaviour
{
	private SpriteAnimation _a;
	public float delayTime = 0.1f;

	private void Awake()
	{
		_a = GetComponent<SpriteAnimation>();
		// Each finished cycle stops the animation, waits delayTime seconds, then plays it again.
		_a.delegateSequenceEnd = delegate
		{
			StartCoroutine(EndAnimation());
		};
	}

	private IEnumerator EndAnimation()
	{
		_a.Stop();
		yield return new WaitForSeconds(delayTime);
		_a.Play();
	}
}
