/*
 * Makes a zombie raise a shield at intervals until it reaches its target. Every six seconds it
 * stops, its armor drops to a tenth and a defend animation plays; four seconds later armor, speed
 * and the earlier sequence come back. Update starts this cycle once isArriveTarget is assigned. If
 * the zombie arrives mid-shield, Update restores normal speed and armor at once. The component
 * destroys itself when the zombie's inactive delegate fires.
 */
using System;
using UnityEngine;
using System.Collections;

public class WithShieldComponent : MonoBehaviour
{
	public Func<bool> isArriveTarget;
	private bool _canChangeSequence;
	private Zombie _zombie;
	private SpriteAnimation _spriteAnimation;
	private bool _isStart;
	private string _lastSequence;

	public static WithShieldComponent AttachedTo (Zombie zombie)
	{
		WithShieldComponent ret = zombie.gameObject.AddComponent<WithShieldComponent> ();

		// Each call adds another handler to the zombie's delegate.
		zombie.delegateOnActiveFlase += 
			() => {
				Destroy (ret);
			};

		ret.Init ();

		return ret;
	}

	private Zombie zombie {
		get {
			if (_zombie == null) {
				_zombie = GetComponent<Zombie> ();
			}
			return _zombie;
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

	void Init ()
	{
		_isStart = false;
	}

	public bool CanChangeSequence ()
	{
		return _canChangeSequence;
	}

	IEnumerator Control ()
	{
		// Update starts this coroutine only after isArriveTarget is non-null, so the call here is
		// never made on null.
		while (!isArriveTarget()) {
			yield return new WaitForSeconds (Mathf.Round (6.0f));
			zombie.armor = zombie.armorNormal * 0.1f;
			_canChangeSequence = true;

			zombie.speed = 0;

			_lastSequence = spriteAnimation.currentSequenceName;
			if (_lastSequence == "Walk_front") {
				spriteAnimation.Play ("Defind_front", SpriteAnimation.PlayMode.Once);
			}
			if (_lastSequence == "Walk_side") {
				spriteAnimation.Play ("Defind_side", SpriteAnimation.PlayMode.Once);
			}
			// Stops a Defind sequence on its end so the pose holds until the four-second wait is
			// over.
			spriteAnimation.delegateSequenceEnd = SpriteDefindEnd;
			yield return new WaitForSeconds (Mathf.Round (4.0f));
			zombie.armor = zombie.armorNormal;

			spriteAnimation.Play (_lastSequence, SpriteAnimation.PlayMode.Once);
			zombie.speed = zombie.speedNormal;

			_canChangeSequence = false;
		}
	}

	void SpriteDefindEnd (string name)
	{
		if (name.Contains ("Defind")) {
			spriteAnimation.Stop ();
		}
	}

	void Update ()
	{
		if (isArriveTarget != null && !_isStart) {
			_isStart = true;
			StartCoroutine ("Control");
		}

		if (isArriveTarget != null && isArriveTarget() && _canChangeSequence) {
			_canChangeSequence = false;
			
			zombie.speed = zombie.speedNormal;
			zombie.armor = zombie.armorNormal;
		}
	}
}
