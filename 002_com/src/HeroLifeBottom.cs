/*
 * Draws a trailing bar behind the hero's health bar. This object's sprite width is the current
 * health fraction. The child LifeBottom sprite lags behind it, shrinking at half a unit per second
 * until it reaches that width. Update starts the shrink coroutine when the two widths differ, and
 * _needToChange stops a second copy from starting while one runs.
 */
using System.Collections;
using UnityEngine;

public class HeroLifeBottom : MonoBehaviour {
	private Sprite _life;
	private Sprite _lifeBottom;
	private bool _needToChange;
	private float _lastPercent = 1f;

	private Sprite life
	{
		get{
			if(_life == null)
			{
				_life = GetComponent<Sprite>();
			}
			return _life;
		}
	}
	
	private float currentPercent
	{
		get{
			return life.meshWrapper.Part.width;
		}
	}

	private Sprite lifeBottom
	{
		get{
			if(_lifeBottom == null)
			{
				_lifeBottom = transform.Find("LifeBottom").GetComponent<Sprite>();
			}
			return _lifeBottom;
		}
	}

	private IEnumerator LifeBottomControl()
	{
		// Dropping from 1.0 to 0.6 at deltaTime/2 per frame takes about 0.8 seconds. If health
		// rises above the trailing width, the loop is skipped and the bar snaps up at once.
		while(lifeBottom.meshWrapper.Part.width >= currentPercent)
		{
			lifeBottom.meshWrapper.Part = new Rect(0,
			                                       0f,
			                                       lifeBottom.meshWrapper.Part.width - Time.deltaTime/2,
			                                       1f);
			yield return true;
		}
		lifeBottom.meshWrapper.Part =  new Rect(0,
                                       0f,
                                       currentPercent,
                                       1f);
		_needToChange = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// At zero health the trailing bar is hidden.
		if(currentPercent == 0f)
		{
			lifeBottom.gameObject.SetActive(false);
		}
		if(lifeBottom.meshWrapper.Part.width != currentPercent && !_needToChange)
		{
			_needToChange = true;
			StartCoroutine("LifeBottomControl");
		}
	}
}
