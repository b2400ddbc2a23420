using System;
using UnityEngine;

/// <summary>
/// The boss's death explosion: shown, it plays its animation once, then hides and calls
/// delegateEndOfExplosion.
/// </summary>
public class BossExplosion : MonoBehaviour
{
	public Action delegateEndOfExplosion;
	private SpriteAnimation _animation;

	void Awake()
	{
		_animation = GetComponent<SpriteAnimation>();
		_animation.delegateSequenceEnd = delegate(string name)
		{
			SetVisible(false);
			if (delegateEndOfExplosion != null)
			{
				delegateEndOfExplosion();
			}
		};
	}

	public void SetVisible(bool isVisible)
	{
		gameObject.SetActive(isVisible);
		if (isVisible)
		{
			_animation.Play(null, SpriteAnimation.PlayMode.Once);
		}
	}
}
