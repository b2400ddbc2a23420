/*
 * Flies one missile from a start point to an end point in 0.6 seconds. It then hides the body,
 * plays the explosion sound and animation, and hurts the hero by 20.
 */
using UnityEngine;

public class BossMissile : MonoBehaviour {
	
	private GameObject _missile;
		
	private GameObject _missileSmoke;
	
	
	void Awake ()
	{
		_missile = transform.Find("BossMissileBody").gameObject;
		_missileSmoke = transform.Find("BossMissileExplosion").gameObject;
		gameObject.SetActive(false);
	}
	
	public void Show(Vector3 startPosition ,Vector3 endPosition)
	{
		gameObject.SetActive(true);
		_missile.SetActive(true);
		_missileSmoke.SetActive(false);
		// Points the up axis along start minus end, from the target back toward the launch point,
		// before moving.
		gameObject.transform.up = -endPosition + startPosition;
		gameObject.transform.position = startPosition;
		iTween.MoveTo(gameObject,iTween.Hash("position",endPosition,"easetype",iTween.EaseType.linear,"time",0.6f,"oncomplete","EndOfItween"));
	}
	
	public void SetVisible (bool isVisible)
	{
		gameObject.SetActive(isVisible);
	}
	
	void EndOfItween ()
	{
		_missile.SetActive(false);
        _missileSmoke.SetActive(true);
		SoundManager.GetInstance().Play("explosion",1);
        Hero.GetHurt (20);
        _missileSmoke.GetComponent<SpriteAnimation>().Play();
		// The explosion child hides itself when its animation ends.
		_missileSmoke.GetComponent<SpriteAnimation>().delegateSequenceEnd = delegate(string name)
		{
			_missileSmoke.SetActive(false);
			gameObject.SetActive(true);
		};
	}
}
