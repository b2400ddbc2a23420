using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Fades a corpse out (shrinking it too, unless its scale was changed), then runs delegateEndOfDead.
/// </summary>
public class SlowDisappear : MonoBehaviour
{
	public Action delegateEndOfDead;
	public float time = 1;

	public void StartDisappearAction(bool shrink)
	{
		StartCoroutine(Disappear(shrink));
	}

	private IEnumerator Disappear(bool shrink)
	{
		RectMesh mesh = GetComponent<Sprite>().meshWrapper;
		Vector3 scale = transform.localScale;
		for (float t = 0; t < time; t += Time.deltaTime)
		{
			mesh.Color = new Color(1, 1, 1, 1 - t / time);
			if (shrink)
			{
				transform.localScale = scale * (1 - 0.5f * t / time);
			}
			yield return null;
		}
		transform.localScale = scale;
		if (delegateEndOfDead != null)
		{
			delegateEndOfDead();
		}
	}
}
