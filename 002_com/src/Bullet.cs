using UnityEngine;

/// <summary>
/// Flies straight along its up direction and hurts the first zombie (or zombie missile) it reaches,
/// then goes; it also goes once it leaves the screen.
/// </summary>
public class Bullet : BaseMonoBehaviour
{
	public BeAttackType attackType = BeAttackType.Normal;
	public float speed = 600;
	public float hitRadius = 25;
	[HideInInspector]
	public HurtSource hurtSource = HurtSource.Tower;
	private float _damage;

	public void InitialBulletData(float damage, float special)
	{
		_damage = damage;
		hurtSource = HurtSource.Tower;
	}

	private void Update()
	{
		transform.position += transform.up * speed * Time.deltaTime;
		foreach (Zombie zombie in ZombieSystemManager.instance.zombieList)
		{
			if (Vector2.Distance(zombie.Position, Position) < hitRadius)
			{
				zombie.Hurt(_damage, attackType, hurtSource);
				Destroy(gameObject);
				return;
			}
		}
		foreach (ZombieMissile missile in ZombieSystemManager.instance.zombieMissleList)
		{
			if (Vector2.Distance(missile.Position, Position) < hitRadius)
			{
				missile.Hurt(_damage);
				Destroy(gameObject);
				return;
			}
		}
		if (Mathf.Abs(Position.x) > 500 || Mathf.Abs(Position.y) > 300)
		{
			Destroy(gameObject);
		}
	}
}
