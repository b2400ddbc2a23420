/*
 * Starts an endless 30-unit vertical ping-pong movement of this object after 0.1 seconds.
 */
using UnityEngine;

public class LaboratoryHand : MonoBehaviour
{
	private void Start()
	{
		iTween.MoveBy(this.gameObject, iTween.Hash(new object[]
		{
			"y",30,
			"easeType", iTween.EaseType.easeInQuad,
			"loopType", "pingPong",
			"delay", 0.1f
		}));
	}
}
