/*
 * Plays a boss death sequence. SetVisible(true) plays the death sound, restores the body and leg,
 * and starts the explosion. When the explosion reports its end, the body and leg are hidden and
 * the dead sprite is shown. Two seconds later delegateEndOfDead is raised for any listener.
 */
using UnityEngine;
using System.Collections;
using System;

public class Boss2dead : BaseMonoBehaviour {
	
	private GameObject _body;
	private BossExplosion _bossExplosion;
	private GameObject _leg;
	private GameObject _dead;
	
	public Action delegateEndOfDead;
	
	void Awake ()
	{
		_body = transform.Find("Body").gameObject;
		_leg = transform.Find("Leg").gameObject;
		_dead = transform.Find("Dead").gameObject;
		_bossExplosion = transform.Find("Boss_explosion").GetComponent<BossExplosion>();
		
		_bossExplosion.delegateEndOfExplosion = delegate(){
			_body.SetActive(false);
			_leg.SetActive(false);
			_dead.SetActive(true);
			StartCoroutine("DeadEnd");
		};
	}
	
	IEnumerator DeadEnd ()
	{

		yield return new WaitForSeconds(2);
		
		if(delegateEndOfDead != null)
		{
			delegateEndOfDead();
		}
	}
	
	public void SetVisible (bool isVisble)
	{
		gameObject.SetActive(isVisble);
		if(isVisble)
		{
			SoundManager.GetInstance().Play("boss2_dead",1);
			_body.SetActive(true);
			_leg.SetActive(true); 
			_bossExplosion.SetVisible(true);
			_dead.SetActive(false);
		}
	}
}
