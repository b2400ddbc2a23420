using UnityEngine;

/// <summary>
/// The boss's life bar: its bar is scaled in x to the life left.
/// </summary>
public class BossBlood : MonoBehaviour
{
	public Transform bar;

	public void Show(float percent)
	{
		Vector3 scale = bar.localScale;
		scale.x = Mathf.Clamp01(percent);
		bar.localScale = scale;
	}
}
