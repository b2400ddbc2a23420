/*
 * Checks ZombieSystemManager every frame. The first time a reward wave is running, it shows the
 * tip with a flash and raises delegateShowRewardZombieWave. Init re-arms it for the next battle.
 */
using System;
using UnityEngine;

/// <summary>
/// The wave tip of the battle HUD: it shows once when the reward wave begins and tells the HUD.
/// </summary>
public class WaveTipsControl : MonoBehaviour
{
	public static event Action delegateShowRewardZombieWave;
	public GameObject rewardWaveTip;
	private bool _rewardWaveShown;

	private static WaveTipsControl _instance;

	public static WaveTipsControl instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType(typeof(WaveTipsControl)) as WaveTipsControl;
			}
			if (_instance == null)
			{
				// With none in the scene, it makes a bare instance with no tip object, which still
				// raises the event.
				_instance = new GameObject("WaveTipsControl").AddComponent<WaveTipsControl>();
			}
			return _instance;
		}
	}

	public void Init()
	{
		_rewardWaveShown = false;
		if (rewardWaveTip != null)
		{
			rewardWaveTip.SetActive(false);
		}
	}

	private void Update()
	{
		if (!_rewardWaveShown && ZombieSystemManager.instance.duringRewardWave)
		{
			_rewardWaveShown = true;
			if (rewardWaveTip != null)
			{
				rewardWaveTip.SetActive(true);
				StartCoroutine(AnimationForCoroutine.StarFlashIn(rewardWaveTip, 4, 0.5f));
			}
			if (delegateShowRewardZombieWave != null)
			{
				delegateShowRewardZombieWave();
			}
		}
	}

	private void OnDestroy()
	{
		// Clearing the static field lets the next scene find or make a fresh instance.
		_instance = null;
	}
}
