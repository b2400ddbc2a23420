using UnityEngine;

/// <summary>
/// The energy meter of the flame and laser guns.
/// </summary>
public class GunEnergyAnimation : MonoBehaviour
{
	public Sprite bar;

	public void ShowEnergy(float percent)
	{
		bar.meshWrapper.Part = new Rect(0, 0, percent, 1);
	}
}
