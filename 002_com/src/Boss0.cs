using System.Collections;
using UnityEngine;

/// <summary>
/// A boss that comes in with full life and strikes the hero every attackTime seconds until it
/// dies. BossControl shows the life bar from GetLifePercent.
/// </summary>
public class Boss0 : BaseMonoBehaviour
{
	public float maxLife = 5000;
	public float attackDamage = 120;
	public float attackTime = 3;

	protected float _life;
	private bool _canDie;
	private int _attacksLeft;

	/// <summary>
	/// canDie false keeps the boss at 1 life at least (the first mission's scripted boss);
	/// attackTimes above 0 ends its attacks after that many strikes.
	/// </summary>
	public void ShowBoss(bool canDie, int attackTimes)
	{
		_canDie = canDie;
		_attacksLeft = attackTimes;
		_life = maxLife;
		gameObject.SetActive(true);
		Begin();
	}

	public void Show()
	{
		ShowBoss(true, 0);
	}

	public virtual void Hide()
	{
		StopAllCoroutines();
		gameObject.SetActive(false);
	}

	public void GetHurt(float damage, BeAttackType type)
	{
		if (_life <= 0)
		{
			return;
		}
		_life -= damage;
		if (!_canDie && _life < 1)
		{
			_life = 1;
		}
		if (_life <= 0)
		{
			_life = 0;
			Die();
		}
	}

	public float GetLifePercent()
	{
		return maxLife > 0 ? _life / maxLife : 0;
	}

	public virtual Vector2 BossPosition
	{
		get { return Position; }
	}

	protected virtual void Begin()
	{
		StopCoroutine("AttackHero");
		StartCoroutine("AttackHero");
	}

	protected virtual void Die()
	{
		Hide();
	}

	/// <summary>
	/// The first strike also marks that the boss has attacked (the first mission's tutorial waits
	/// for it).
	/// </summary>
	protected void Strike(float damage)
	{
		Hero.GetHurt(damage);
		GameFlag.bossHadFirstAttack = true;
	}

	IEnumerator AttackHero()
	{
		while (true)
		{
			yield return new WaitForSeconds(attackTime);
			Strike(attackDamage);
			if (_attacksLeft > 0 && --_attacksLeft == 0)
			{
				yield break;
			}
		}
	}
}
