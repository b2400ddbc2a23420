/*
 * Turret that keeps one target from its obstacle's zombie list and turns its head toward it. When
 * the cooldown from obstacle data has passed, it fires a missile or a device bullet, depending on
 * the prefab. The head then kicks back through a coroutine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 电池炮
/// </summary>
[RequireComponent(typeof(Obstacle))]
public class Battery : BaseMonoBehaviour
{
    public BulletCreater bulletCreater;
    public GameObject headWrapper;                          //Header
    float _lastFireTime;
    float _coolingTime = 0.1f;                              //冷却时间
    Obstacle _obs;
    Zombie beAttack;

	void Awake()
	{
		_lastFireTime = Time.time;
        _obs = GetComponent<Obstacle>();
        // The obstacle data's cooling time replaces the 0.1 default before any shot is fired.
        _coolingTime = _obs.obstacleData.coolingTime;
        // The wrapper is looked up only when the Head child exists beneath it.
        if (headWrapper == null && transform.Find("Top/HeadWrapper/Head") != null)
        {

            headWrapper = transform.Find("Top/HeadWrapper").gameObject;
        }
	}

    bool GetTargetZombie()                                  //找到攻击目标
    {
        // A target that has left the obstacle's zombie list is dropped, so a new one is picked on
        // the same call.
        if (beAttack != null && !_obs.zombies.Contains(beAttack))
            beAttack = null;
        if (beAttack == null)
        {
            beAttack = FindClosestZombie(_obs.zombies);
        }
        return beAttack != null;
    }

    /// <summary>
    /// Returns the last entry in the list whose canBeAttack is true. Positions are not compared,
    /// and the result is null for an empty list or when no entry qualifies.
    /// </summary>
    Zombie FindClosestZombie(List<Zombie> z)
    {
        Zombie ret = null;
        if (z.Count == 0)
            return null;
        for(int i=0;i<z.Count;i++)
        {
            if (z[i].canBeAttack == true)
                ret = z[i];
        }
        return ret;
    }

	void Update()                                       //动态寻找敌人
	{
        if(GetTargetZombie())
        {
            // One vector from the turret to the target sets both the bullet direction and the
            // head's facing.
            bulletCreater.V = beAttack.Position - Position;
            if (headWrapper != null)
            {
                headWrapper.transform.up = bulletCreater.V;
            }
            // The elapsed time must exceed the cooling time. For example, with a cooling time of
            // 0.5 and a shot at 2.0, the next shot comes on the first frame after 2.5.
            if (Time.time - _lastFireTime > _coolingTime)
            {
                // A missile is given the target position and damage; other bullets get only
                // damage, plus a sound unless sound is switched off.
                if (bulletCreater.prefabBullet.GetComponent<Missile>() != null)
                {
                    bulletCreater.CreateBullet().GetComponent<Missile>().Initial(beAttack.Position, _obs.damage);
                }
                else
                {
                    if (audio != null && SoundManager._isSoundClose == false)
                    {
                        audio.Play();
                    }
                    bulletCreater.CreateDeviceBullet(_obs.damage);
                }
                if (headWrapper != null)
                {
                    StartCoroutine(this.MoveCorutine());
                }
                _lastFireTime = Time.time;
            }
        }	
	}
	
	private void OnMoveComplete()
    {
        headWrapper.transform.localPosition = new Vector3(0f,0f,0f);
    }

    /// <summary>
    /// Recoil moves the head back 3 units along its up axis per frame for two frames, forward again
    /// for two, then resets its local position to the origin.
    /// </summary>
    IEnumerator MoveCorutine()
    {
        for (int i = 0; i < 2; i++)
        {
            headWrapper.transform.position -= 3 * headWrapper.transform.up;
            yield return 0;
        }
        for (int i = 0; i < 2; i++)
        {
            headWrapper.transform.position += 3 * headWrapper.transform.up;
            yield return 0;
        }
        OnMoveComplete();
    }
}
