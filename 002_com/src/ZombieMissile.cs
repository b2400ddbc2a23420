/*
 * Flies a zombie missile along a Bezier curve toward a random low point at x 0, with its step
 * growing every frame. Once the missile falls below y -200, it deals 5 damage to the hero, shakes
 * the screen, fires delegateEnd, spawns an explosion, goes back to the pool and leaves the
 * manager's missile list. If Hurt shoots it down first, it explodes without hurting the hero. Each
 * explosion returns to the factory when its sequence ends.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ZombieMissile : BaseMonoBehaviour
{
	private Vector2 _lastPosition;
	private float _v;
	private int _index;

	public Action delegateEnd;
	private float _time;
	private Bezier _bezier;
	private Vector3 _targetPosition;
	private float deltaTime;
	private Vector3[] _path = new Vector3[3];

	private float speedx = 0.01f;
	private float speedy = 0.01f;

	public void Init (int index)
	{
		_index = index;
		_v = 800;
		_time = 0;
		// The step starts at 30 percent of the first frame's delta and grows by delta/100 every
		// frame, so the missile speeds up.
		deltaTime = Time.deltaTime * 0.3f;
		_targetPosition = new Vector3 (0f, UnityEngine.Random.Range (-160, -200), -160f);
		// The last three control points all equal the target.
		_bezier = new Bezier (transform.position, _targetPosition, _targetPosition, _targetPosition);
	}

	/// <summary>
	/// One hit point: a single hurt of 1 or more destroys the missile.
	/// </summary>
	float life = 1;

	private void Move ()
	{

		if (transform.position.y >= -200f) {
			deltaTime += Time.deltaTime / 100f;
			SetDirection ();
			_time += deltaTime;
			transform.position = _bezier.GetPointAtTime (_time);
		} else {
			End ();
		}
	}

	public void SetDirection ()
	{
		// Aims up from the current position toward the previous frame's position, then stores the
		// current one.
		gameObject.transform.up = new Vector3 (-this.transform.position.x + _lastPosition.x, -this.transform.position.y + _lastPosition.y, 0);
		_v += 100;
		_lastPosition = new Vector2 (this.transform.position.x, this.transform.position.y);

	}

	private void End ()
	{
		// Hero damage, the shake and delegateEnd come before the missile goes back to the pool.
		Hero.GetHurt (5f);
		BackgroundController.ShakeSmall ();
		if (delegateEnd != null) {
			delegateEnd ();
		}
		GameObject missileExplosion = ZombieFactory.instance.CreateMissileExplosion ();
		missileExplosion.transform.position = new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z);
		ZombieFactory.instance.DestroyMissileFront (gameObject);
		ZombieSystemManager.instance.zombieMissleList.Remove (this);
		missileExplosion.GetComponent<SpriteAnimation> ().delegateSequenceEnd = (name) => {
			ZombieFactory.instance.DestroyMissileExplosion (missileExplosion);
		};
	}

	private void CreateMissileExplosion ()
	{
		// Cleans up the same way as End, but without hero damage, screen shake or delegateEnd.
		GameObject missileExplosion = ZombieFactory.instance.CreateMissileExplosion ();
		missileExplosion.transform.position = new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z);
		ZombieFactory.instance.DestroyMissileFront (gameObject);
		ZombieSystemManager.instance.zombieMissleList.Remove (this);
		missileExplosion.GetComponent<SpriteAnimation> ().delegateSequenceEnd = (name) => {
			ZombieFactory.instance.DestroyMissileExplosion (missileExplosion);
		};
	}

	public void Hurt (float hurt)
	{
		life -= hurt;
		if (life <= 0) {
			CreateMissileExplosion ();
		}
	}

	private void SetPath (Vector3 startPosition)
	{
		_path [0] = startPosition;
		
		Vector3 targetPosition = new Vector3 (UnityEngine.Random.Range (-50, 50), -210f, -100f);
		_path [1] = new Vector3 ((startPosition.x + targetPosition.x) * 2f / 3f, (startPosition.y + targetPosition.y) / 2f, -100f);
		_path [2] = targetPosition;
	}

	void Update ()
	{
		Move ();
	}
}
