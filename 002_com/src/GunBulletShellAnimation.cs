using System.Collections;
using UnityEngine;

/// <summary>
/// The magazine meter of the machine and grenade guns; an empty magazine refills over the reload time.
/// </summary>
public class GunBulletShellAnimation : MonoBehaviour
{
	public Sprite bar;

	public void SetPercent(float percent)
	{
		bar.meshWrapper.Part = new Rect(0, 0, percent, 1);
	}

	public void ShowEnergy(float percent, float time)
	{
		StopAllCoroutines();
		if (percent == 0 && time > 0 && gameObject.activeInHierarchy)
		{
			StartCoroutine(Refill(time));
		}
		else
		{
			SetPercent(percent);
		}
	}

	private IEnumerator Refill(float time)
	{
		for (float t = 0; t < time; t += Time.deltaTime)
		{
			SetPercent(t / time);
			yield return null;
		}
		SetPercent(1);
	}
}
