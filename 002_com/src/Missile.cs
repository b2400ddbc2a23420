/*
 * An explosive projectile. Initial lifts it 50 units in 0.3 s, then flies it in 0.5 s along a path
 * through a random point to the target, turning it each update to face its motion. End hurts every
 * zombie within 100 units, shakes the background, spawns an explosion and deactivates the object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class Missile : BaseMonoBehaviour
{
    public GameObject prefabExplosion;
    private Vector2 _lastPosition;
    private float _t;
    private int _flag;
    private List<Zombie> _zombieList;
    Vector3[] _path = new Vector3[2];
    private float damage = 1;
    private void Awake()
    {
    }

    private void SetDirection()
    {
        gameObject.transform.up = new Vector3(transform.position.x-_lastPosition.x,transform.position.y-_lastPosition.y,0);
        _lastPosition = new Vector2(transform.position.x,transform.position.y);
    }

    /// <summary>
    /// Walks the list from the end so zombies removed during Hurt would not make the loop skip
    /// others.
    /// </summary>
    private void End()
    {
        List<Zombie> zombieList = ZombieSystemManager.instance.zombieList;
        for (int i = zombieList.Count - 1; i >= 0; i--)
        {
            if ((Vector2.Distance(Position, zombieList[i].Position)) <= 100.0f) //临近距离， 
            {
                zombieList[i].Hurt(damage, BeAttackType.Hurl, HurtSource.Others);
            }

        }

        BackgroundController.Shake();
        ExplosionPoolManager.instance.CreateExplosion(new Vector3(Position.x,Position.y,Position.y/10),100);
        gameObject.SetActive(false);

    }

    public void Initial(Vector2 targetPosition ,float damage)
    {
        _lastPosition = -1*targetPosition;
        this.damage = damage;
        // The middle point is random within ±250 by ±200, giving each missile a different curve.
        _path[0] = new Vector3(Random.Range(-250, 250), Random.Range(-200, 200));
        _path[1] = new Vector3(targetPosition.x,targetPosition.y,-100);
        transform.up = Vector3.up;
        iTween.MoveTo(gameObject, transform.position + new Vector3(0, 50, 0), 0.3f);
        // The 0.3 s delay starts the path once the lift has ended.
        iTween.MoveTo(gameObject, iTween.Hash("path", _path, "delay", 0.3f , "easetype", iTween.EaseType.linear, "time", 0.5f, "onupdate", "SetDirection","oncomplete", "End"));
    }




    private IEnumerator CorutineOnMove()
    {


        iTween.MoveTo(gameObject, iTween.Hash("position", transform.position + new Vector3(0, 50, 0), "easetype", iTween.EaseType.easeInSine, "time", 0.5f));
        yield return new WaitForSeconds(0.5f);

    }

    private void Update()
    {
    }

  
}
