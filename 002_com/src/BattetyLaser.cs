/*
 * Each cooling period, starts a coroutine that raises the top, sweeps the laser from 90 degrees at
 * 720 degrees per second, then lowers the top and hides the laser. During the sweep it hurts each
 * zombie the beam passed that frame. Update also keeps the top's height in range.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;


[RequireComponent(typeof(Obstacle))]
/// <summary>
/// 激光座
/// </summary>
public class BattetyLaser : BaseMonoBehaviour 
{

    public GameObject laser;                                 //旋转物体
    public GameObject top;
    Obstacle _obs;
    float _angle;
    List<Zombie> _zombies;
    bool _isBegin = false;
    float _t;
    // Use this for initialization
	void Awake () 
    {
        _isBegin = false;
        _zombies = new List<Zombie>();
        _obs = GetComponent<Obstacle>();
        // Laser scale follows the attack region; a region of 90 gives a scale of 1.
        float f = (_obs.attackRegion * 2) / 180f;
        laser.transform.localScale = new Vector3(f, f, 1);
	}

    void Start()
    {
        // Takes the obstacle's list itself, so zombies it adds or removes are seen during a sweep.
        _zombies = _obs.zombies;
    }
	
	void OnMoveComplete()
    {
        laser.SetActive(true);
    }
    IEnumerator LaserRotateCor()
    {
        iTween.MoveBy(top, iTween.Hash("amount", new Vector3(0, 15, 0), "time", 0.5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.5f);
        _angle = 90f;
        laser.transform.up = new Vector3(Mathf.Cos(_angle * Mathf.Deg2Rad), Mathf.Sin(_angle * Mathf.Deg2Rad), 0f);
        laser.SetActive(true);
        // Speciality counts full turns. For example, 2 ends once the angle passes 810, about one
        // second of sweeping.
        while (_angle < 90f + _obs.speciality * 360f)
        {
            yield return 0;
            _angle = _angle + 720 * Time.deltaTime;
            laser.transform.up = new Vector3(Mathf.Cos(_angle * Mathf.Deg2Rad), Mathf.Sin(_angle * Mathf.Deg2Rad), 0f);
            for (int i = 0; i < _zombies.Count; i++)
            {
                // The sector used is the arc the beam covered this frame, measured behind its
                // rotation.
                if (CheckZombieBeHurt(_zombies[i].Position - Position, new Vector2(-1 * laser.transform.up.x, -1 * laser.transform.up.y), 2 * 360 * Time.deltaTime))
                    _zombies[i].Hurt(_obs.damage, BeAttackType.Hurl, HurtSource.Gun);
            }
        }
        iTween.MoveBy(top, iTween.Hash("amount", new Vector3(0, -15, 0), "time", 0.5f, "easetype", iTween.EaseType.linear));
        laser.SetActive(false);
    }
    void Update()
    {
        if (Time.time - _t > _obs.coolingTime)
        {
            _t = Time.time;
            StartCoroutine(LaserRotateCor());
        }
        // A top above 35 snaps down to 20, and one below 15 is held at 15.
        if (top.transform.localPosition.y > 35)
        {
            top.transform.localPosition = new Vector3(top.transform.localPosition.x, 20, top.transform.localPosition.z);
        }
        else if (top.transform.localPosition.y < 15)
        {
            top.transform.localPosition = new Vector3(top.transform.localPosition.x, 15, top.transform.localPosition.z);
        }
    }

    //计算是否被击中
    bool CheckZombieBeHurt(Vector2 p1, Vector2 p2,float angle)
    {
        if (Vector2.Angle(p1, p2) < angle)
        {
            if (Vector3.Cross(p1, p2).z > 0)
                return true;
        }
        return false;
    }
    
}
