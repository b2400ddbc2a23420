/*
 * Shows a child attack effect when the parent's middle callback reports index 3 during a sequence
 * whose name contains Attack. The effect hides itself again when its own sequence ends.
 */
using System;
using UnityEngine;

public class ZombieOrangutanAttackEffect : MonoBehaviour
{
	private SpriteAnimation _parentSpriteAnimaton;
	private SpriteAnimation _spriteAnimation;

	private SpriteAnimation parentSpriteAnimation {
		get {
			if (_parentSpriteAnimaton == null) {
				_parentSpriteAnimaton = transform.parent.GetComponent<SpriteAnimation> ();
			}
			return _parentSpriteAnimaton;
		}
	}

	private SpriteAnimation spriteAnimation {
		get {
			if (_spriteAnimation == null) {
				_spriteAnimation = GetComponent<SpriteAnimation> ();
			}
			return _spriteAnimation;
		}
	}

	void OnDestroy ()
	{
		parentSpriteAnimation.delegateSequenceMiddle -= MiddleAction;
	}

	void Awake ()
	{
		
		// The handler sits on the parent, so it still fires while this object is inactive;
		// OnDestroy removes it.
		parentSpriteAnimation.delegateSequenceMiddle += MiddleAction;
		spriteAnimation.delegateSequenceEnd = (name) => {
			spriteAnimation.gameObject.SetActive (false);
		};

		gameObject.SetActive (false);
	}

	void MiddleAction (int index)
	{
		if (parentSpriteAnimation.currentSequenceName.Contains ("Attack")) {
			if (index == 3) {
				gameObject.SetActive (true);
				spriteAnimation.Play ();
			}
		}
	}
}
