using UnityEngine;

/// <summary>
/// The zombie's life bar: its bar is scaled in x to the life left.
/// </summary>
public class ZombieBlood : MonoBehaviour
{
	public Transform bar;
	private Zombie _zombie;

	void Awake()
	{
		_zombie = GetComponent<Zombie>();
	}

	void Update()
	{
		if (bar != null && _zombie.maxLife > 0)
		{
			Vector3 scale = bar.localScale;
			scale.x = Mathf.Clamp01(_zombie.life / _zombie.maxLife);
			bar.localScale = scale;
		}
	}
}
