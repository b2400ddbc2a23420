using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// The blast that ends the reward wave: it plays, shakes the screen, then runs delegateEnd and goes.
/// </summary>
public class RewardExplosion : MonoBehaviour
{
	public Action delegateEnd;

	public void Play()
	{
		transform.position = new Vector3(0, 0, -100);
		GetComponent<SpriteAnimation>().Play(null, SpriteAnimation.PlayMode.Once);
		SoundManager.GetInstance().Play("explosion", 1);
		BackgroundController.Shake();
		StartCoroutine(End());
	}

	private IEnumerator End()
	{
		yield return new WaitForSeconds(1);
		if (delegateEnd != null)
		{
			delegateEnd();
		}
		Destroy(gameObject);
	}
}
