/*
 * Flies a zombie projectile in a straight line to its target over half a second. When it lands, it
 * spawns a hero-hit effect there and returns the bullet to the factory.
 */
using UnityEngine;

public class ZombieBullet : MonoBehaviour
{
	private Vector3 _targetPostion;

	public Vector3 targetPosition {
		get {
			return _targetPostion;
		}
		set {
			_targetPostion = value;
		}
	}

	private float _damage;
	private bool _isTargetObstacle;

	public bool isTargetObstacle {
		get {
			return _isTargetObstacle;
		}

		set {
			_isTargetObstacle = value;
		}
	}

	public float damage {
		get {
			return _damage;
		}
		set {
			_damage = value;
		}
	}

	private Obstacle _obstacle;

	public Obstacle obstacle {
		get {
			return _obstacle;
		}

		set {
			_obstacle = value;
		}
	}

	public void StartMove ()
	{
		// iTween calls UpdateOfItween and EndOfItween by name on this object, so renaming them
		// stops the callbacks.
		iTween.MoveTo (gameObject, iTween.Hash ("position", 
		                                        targetPosition, "easetype", iTween.EaseType.linear, "time", 0.5f, "oncomplete", "EndOfItween","onupdate","UpdateOfItween"));

	}

	void UpdateOfItween ()
	{
		// If the bullet is aimed at an obstacle that has since been destroyed, the bullet is
		// removed mid-flight.
		if (isTargetObstacle && obstacle == null) {
			ZombieFactory.instance.DestroyZombieBullet (gameObject);
		}
	}

	void EndOfItween ()
	{
		GameObject heroBeAttack = ZombieFactory.instance.CreateHeroBeAttack ();
		SpriteAnimation beAttack = heroBeAttack.GetComponent<SpriteAnimation> ();
		beAttack.transform.position = this.transform.position;
		// The hit effect returns itself to the factory when its sequence ends.
		beAttack.delegateSequenceEnd = (name) => {
			ZombieFactory.instance.DestroyHeroBeAttack (beAttack.gameObject);
		};

		ZombieFactory.instance.DestroyZombieBullet (this.gameObject);
	}
}
