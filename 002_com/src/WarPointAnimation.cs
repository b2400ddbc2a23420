/*
 * PlayAnimation is a coroutine: it shows the cost, lifts the label by rise over time seconds, puts
 * it back, hides it, and then calls eventOnEnd.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// The war-point cost flying off the briefing panel before a key mission starts.
/// </summary>
public class WarPointAnimation : MonoBehaviour
{
	public NativeTextSprite costText;
	public float time = 0.6f;
	public float rise = 60;

	public IEnumerator PlayAnimation(Action eventOnEnd)
	{
		// The cost is rounded up after scaling: a wpCost of 10 with a percent of 0.85 gives 8.5,
		// shown as 9.
		int cost = Mathf.CeilToInt(LevelData.gamingData[GameGlobal.currentTaskID].wpCost * NoticeAndActivityData.wpCostPercent);
		costText.text = "-" + cost;
		gameObject.SetActive(true);

		Vector3 start = transform.localPosition;
		float t = 0;
		while (t < time)
		{
			t += Time.deltaTime;
			transform.localPosition = start + new Vector3(0, rise * Mathf.Clamp01(t / time), 0);
			yield return null;
		}
		transform.localPosition = start;
		gameObject.SetActive(false);

		if (eventOnEnd != null)
		{
			eventOnEnd();
		}
	}
}
