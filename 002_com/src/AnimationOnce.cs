/*
 * Hides its GameObject when its SpriteAnimation reports a sequence has ended.
 */
using UnityEngine;

[RequireComponent(typeof(SpriteAnimation))]
public class AnimationOnce : MonoBehaviour {
	SpriteAnimation _a = null;

	void Awake() {
		_a = GetComponent<SpriteAnimation>();
		_a.delegateSequenceEnd = (name) => {
			gameObject.SetActive(false);
		};
	}
}
