/*
 * Slides the bottle in a straight line to the given position over half a second. When the move
 * completes, and only if a listener is set, it stops the tween and notifies the listener.
 */
using System;
using UnityEngine;

public class WineBottleRotate : MonoBehaviour
{
	public Action delegateEndOfWineBottleRotate;
	private float _hurt;

	public void Init (float hurt,Vector3 position)
	{
		_hurt = hurt;
		iTween.MoveTo(gameObject, iTween.Hash("position", position, 
		                                      "easetype", iTween.EaseType.linear,
		                                      "time", 0.5, "oncomplete", "End", "oncompletetarget", gameObject));

	}

	void End ()
	{
		if (delegateEndOfWineBottleRotate != null) {
			iTween.Stop (gameObject);
			delegateEndOfWineBottleRotate ();
		}
	}
}
