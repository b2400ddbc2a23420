/*
 * Makes a sprite animation pause between loops: when its sequence ends, it is stopped, held for
 * delayTime seconds, then played again.
 */
using System.Collections;
using UnityEngine;

public class DelayAnimation : BaseMonoBehaviour
{
	private SpriteAnimation _spriteAnimation;
	/// <summary>
	/// Seconds of pause between the sequence ending and replay.
	/// </summary>
	public float delayTime = 0.1f;

	private void Awake()
	{
		_spriteAnimation = GetComponent<SpriteAnimation>();
		_spriteAnimation.delegateSequenceEnd = delegate
		{
			StartCoroutine(EndAnimation());
		};
	}

	private IEnumerator EndAnimation()
	{
		_spriteAnimation.Stop();
		yield return new WaitForSeconds(delayTime);
		_spriteAnimation.Play();
	}
}
