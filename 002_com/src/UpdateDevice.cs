using UnityEngine;

/// <summary>
/// The working machine beside a building while it upgrades.
/// </summary>
public class UpdateDevice : MonoBehaviour
{
	public SpriteAnimation workAnimation;

	public void Init(BuildingType type)
	{
		workAnimation.Play();
	}
}
