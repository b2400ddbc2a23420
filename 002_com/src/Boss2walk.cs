/*
 * Drives a walking boss. On wake it slides down 300 units over seven seconds, then paces between x
 * -200 and 200 at 30 units per second. While it paces, Update keeps one TimeWait coroutine going;
 * after at least five seconds, and once the boss is inside x ±180, it raises delegateWalkStop, or
 * delegateShowHot on every third round. A separate Missile loop may fire two missiles every four
 * seconds from the smoke points.
 */
using UnityEngine;
using System.Collections;
using System;

public class Boss2walk : BaseMonoBehaviour {
	
	public GameObject PrefabBossMissle;
	
	private Vector3 _startPosition = new Vector3(200,400,0);
	
	private GameObject _walkFront;
	
	private GameObject _walkSide;
	
	private SpriteAnimation _walkSideSpriteAnimation;
	
	private SpriteAnimation _walkFrontSpriteAnimation;

	private SpriteAnimation _smokeLeft;
	
	private SpriteAnimation _smokeRight;
	
	private float _speed = -1;
	
	private BossMissile _missileLeft;
	
	private BossMissile _missileRight;

	private bool _isWalkSide;
	
	private bool _isvisible;
	
	public Action delegateWalkStop;
	
	public Action delegateShowHot;
	
	private int _count;
	
	private bool _isTimeWaiting;
	
	void Awake ()
	{
		_walkFront = transform.Find("Boss2walkvertical").gameObject;
		_walkSide = transform.Find("Boss2walkhorizontal").gameObject;
		_smokeLeft = transform.Find("Boss_missile_smokeLeft").GetComponent<SpriteAnimation>();
		_smokeRight = transform.Find("Boss_missile_smokeRight").GetComponent<SpriteAnimation>();
		// Both missiles are instantiated without a parent, so they are root scene objects and
		// don't follow the boss after launch.
		_missileLeft = ((GameObject)Instantiate(PrefabBossMissle)).GetComponent<BossMissile>();
		_missileRight = ((GameObject)Instantiate(PrefabBossMissle)).GetComponent<BossMissile>();
		_walkFrontSpriteAnimation = _walkFront.transform.Find("Boss2walkfront").GetComponent<SpriteAnimation>();
		_walkSideSpriteAnimation = _walkSide.transform.Find("Boss2walkside").GetComponent<SpriteAnimation>();
		
		_walkSide.SetActive(false);
		_smokeLeft.gameObject.SetActive(false);
		_smokeRight.gameObject.SetActive(false);
		_missileLeft.SetVisible(false);
		_missileRight.SetVisible(false);
		
		transform.position = _startPosition;
		WalkFront();
		
		_walkFrontSpriteAnimation.delegateSequenceMiddle += PlayWalkSound;
		_walkSideSpriteAnimation.delegateSequenceMiddle += PlayWalkSound;
	}
	
	void OnDestroy ()
	{
		_walkFrontSpriteAnimation.delegateSequenceMiddle -= PlayWalkSound;
		_walkSideSpriteAnimation.delegateSequenceMiddle -= PlayWalkSound;
    }
	
	void OnDisable ()
	{
		// Deactivating the object stops its coroutines, so the flag is cleared here; otherwise
		// Update would never start TimeWait again after re-enabling.
		_isTimeWaiting = false;
	}

	void WalkFront ()
	{
		// From the start position at y 400 this ends at y 100. The oncomplete string must match
		// EndOfWalkFront, because iTween calls it by name.
		iTween.MoveBy(gameObject,iTween.Hash("y",-300,"easetype",iTween.EaseType.linear,"time",7,"oncomplete","EndOfWalkFront"));
	}
	
	void PlayWalkSound (int index)
	{
		// Sound plays on frames 0, 4, 8 and so on of each walk sequence.
		if(index %4 == 0 )
		{
			SoundManager.GetInstance().Play("boss2_walk",0.7f);
		}
	}
	
	void ChangeStatus ()
	{
	
		if(_speed > 0)
		{
			_walkSideSpriteAnimation.Play("Walk_right",SpriteAnimation.PlayMode.LOOP);
		}
		else
		{
			_walkSideSpriteAnimation.Play("Walk_left",SpriteAnimation.PlayMode.LOOP);
		}
	}
	
	public void SetVisible (bool isVisible)
	{
		gameObject.SetActive(isVisible);
		_isvisible = isVisible;
		
		if(isVisible)
		{
			StartCoroutine("Missile");
		}
		
	}
	
	void EndOfWalkFront()
	{
		_walkFront.SetActive(false);
		_walkSide.SetActive(true);
		_isWalkSide = true;
		_isvisible = true;
		StartCoroutine("Missile");
	}
	
	void ShowMissile()
	{
		// Range(0,100) yields 0 to 99, so a volley fires on 0 to 50, which is 51 of 100 draws.
		if(UnityEngine.Random.Range(0,100) > 50)
		{
			return;
		}
		
		_smokeLeft.gameObject.SetActive(true);
		_smokeRight.gameObject.SetActive(true);
		
		_smokeLeft.delegateSequenceEnd = delegate(string name)
		{
			_smokeLeft.gameObject.SetActive(false);
		};
		
		_smokeRight.delegateSequenceEnd = delegate(string name)
		{
			_smokeRight.gameObject.SetActive(false);
		};
		
		SoundManager.GetInstance().Play("boss2_missile",1);
		_missileLeft.Show(_smokeLeft.transform.position, new Vector3(0,-160,-160));
		_missileRight.Show (_smokeRight.transform.position, new Vector3(0,-160,-160));
	}
	
	IEnumerator Missile ()
	{
		while(true)
		{
			yield return new WaitForSeconds(4);
			ShowMissile();
		}
	}
	
	IEnumerator TimeWait ()
	{
		yield return new WaitForSeconds(5);
		// Keeps waiting while the boss is near an edge, so the stop or hot phase begins closer to
		// the middle.
		while(transform.position.x > 180 || transform.position.x < -180)
		{
			yield return new WaitForSeconds(0.1f);
		}
		
		_isTimeWaiting = false;
		_count ++;
		
		// Counts 1 and 2 raise delegateWalkStop, count 3 raises delegateShowHot, then the cycle
		// repeats.
		if(_count %3 != 0)
		{
			if(delegateWalkStop != null)
			{
				delegateWalkStop();
			}
		}
		else
		{
			if(delegateShowHot != null)
			{
				delegateShowHot();
			}
		}
	}
	
	void Update ()
	{
		if(_isvisible && _isWalkSide)
		{
			// Example: at x 205 the boss is shifted back by the 5-unit overshoot to 200, then the
			// speed flips sign and the animation follows.
			if(transform.position.x < -200 || transform.position.x > 200)
			{
				if(transform.position.x > 200)
				{
                	transform.Translate(new Vector3(-transform.position.x+200,0,0));
				}
				
				if(transform.position.x < -200)
				{
					transform.Translate(new Vector3(-transform.position.x-200,0,0));
				}

				_speed = -_speed;
				ChangeStatus();
			}
			transform.Translate(_speed * Time.deltaTime * 30, 0, 0);
			// Runs every frame while walking sideways; a new TimeWait starts only when none is
			// running.
			if(!_isTimeWaiting)
			{
				_isTimeWaiting = true;
				StartCoroutine("TimeWait");
			}
		}
	}
}
