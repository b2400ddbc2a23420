/*
 * Moves a soul along a four-point Bezier from its start to its target. The steps grow each frame,
 * and the soul goes back to the factory pool once the curve parameter reaches 1.
 */
using UnityEngine;

public class ZombieSoul : MonoBehaviour
{
	private Bezier _bezier;
	private float _time;
	private float deltaTime;
	private bool _arriveTarget;

	public void Init (Vector3 startPosition, Vector3 targetPosition)
	{
		_arriveTarget = false;
		_time = 0f;
		deltaTime = Time.deltaTime * 0.3f;
		_bezier = new Bezier (startPosition, new Vector3 (targetPosition.x, startPosition.y + 100f, 0f), new Vector3 (startPosition.x, targetPosition.y + 100f, 0f), targetPosition);
	}

	void Move ()
	{
		if (!_arriveTarget) {
			// The step starts at 30 percent of the first delta and grows by delta/50 every frame.
			deltaTime += Time.deltaTime * 2f / 100f;
			_time += deltaTime;
			if (_time >= 1) {
				// The clamp to exactly 1 is what lets the equality check below detect arrival.
				_time = 1;
			}
			transform.position = _bezier.GetPointAtTime (_time);
		}
		if (_time == 1) {
			ZombieFactory.instance.DestroyZombieSoul (gameObject);
		}
	}

	void Update ()
	{
		Move ();
	}
}
