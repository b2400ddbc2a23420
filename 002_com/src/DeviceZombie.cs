using UnityEngine;

/// <summary>
/// A zombie of the device preview: it walks down across the preview and then goes back to the
/// pool of its device.
/// </summary>
public class DeviceZombie : BaseMonoBehaviour
{
	public string deviceType;
	public float speed = 30;
	public float walkDistance = 200;
	private float _walked;

	public void Init()
	{
		_walked = 0;
		GetComponent<SpriteAnimation>().Play("Walk_front");
	}

	void Update()
	{
		float step = speed * Time.deltaTime;
		transform.Translate(0, -step, 0);
		_walked += step;
		if (_walked >= walkDistance)
		{
			DeviceZombieControl.instance.DestroyZombie(deviceType, this);
		}
	}
}
