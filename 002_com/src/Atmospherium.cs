/*
 * Hides a light until zombie creation starts, then grows it to full height and makes it flicker;
 * _isTrigger makes the growth start once, and _flag holds the flicker back until growth ends.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 气氛灯
/// </summary>
public class Atmospherium : MonoBehaviour 
{
	/// <summary>
	/// The light wrapper.
	/// </summary>
	public GameObject lightWrapper;
	private bool _isTrigger = false;
	private bool _flag = false;

	private void Awake()
	{
		lightWrapper.transform.localScale = new Vector3(1f, 0f, 1f);
	}

	private IEnumerator StartAnimation()
	{
		while (lightWrapper.transform.localScale.y < 1f)
		{
			// Growing 0.05 per frame takes about twenty frames to reach full height.
			lightWrapper.transform.localScale += new Vector3(0, 0.05f, 0);
			yield return 0;
		}
		_flag = true;
	}

	private void Update()
	{
		if (_isTrigger == false && ZombieSystemManager.instance.isZombieCreateing)
		{
			_isTrigger = true;
			StartCoroutine(StartAnimation());
		}

		if (_isTrigger && _flag)
		{
			lightWrapper.transform.localScale = new Vector3(Random.Range(0.8f, 1f), 1f, 1f);
		}
	}
}
