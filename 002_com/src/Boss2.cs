using UnityEngine;

/// <summary>
/// The walking boss: Boss2walk brings it in and fires its missiles, every third stop it calls
/// down a lightning strike on the hero, and Boss2dead plays its death where it fell.
/// </summary>
public class Boss2 : Boss0
{
	public float lightningDamage = 30;

	private Boss2walk _walk;
	private Boss2dead _dead;
	private Boss2lightning _lightning;

	void Awake()
	{
		_walk = transform.Find("Boss2walk").GetComponent<Boss2walk>();
		_dead = transform.Find("Boss2dead").GetComponent<Boss2dead>();
		_lightning = transform.Find("Boss2lightning").GetComponent<Boss2lightning>();
		_walk.delegateShowHot = delegate
		{
			_lightning.Show(_walk.transform.position);
			Strike(lightningDamage);
		};
		_dead.delegateEndOfDead = Hide;
	}

	public override Vector2 BossPosition
	{
		get { return _walk.Position; }
	}

	protected override void Begin()
	{
		_dead.SetVisible(false);
		_walk.SetVisible(true);
	}

	protected override void Die()
	{
		_walk.SetVisible(false);
		_dead.transform.position = _walk.transform.position;
		_dead.SetVisible(true);
	}
}
