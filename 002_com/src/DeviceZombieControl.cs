using System;
using System.Collections.Generic;
using UnityEngine;
using Lantevan.Base;

/// <summary>
/// The preview zombies of the device center, one pool and one list of walking zombies per device
/// type (keyed by the DevicesType name).
/// </summary>
public class DeviceZombieControl : MonoBehaviour
{
	private static DeviceZombieControl _instance;

	/// <summary>
	/// True once the control is gone (its scene unloading), so previews stop using it.
	/// </summary>
	public static bool isDestroy;

	public GameObject prefabZombie;

	public Dictionary<string, List<DeviceZombie>> deviceZombieListDictionary = new Dictionary<string, List<DeviceZombie>>();
	public Dictionary<string, Pool<DeviceZombie>> deviceZombiePoolDictionary = new Dictionary<string, Pool<DeviceZombie>>();

	public static DeviceZombieControl instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new GameObject("DeviceZombieControl").AddComponent<DeviceZombieControl>();
			}
			return _instance;
		}
	}

	void Awake()
	{
		_instance = this;
		isDestroy = false;
		foreach (string type in Enum.GetNames(typeof(DevicesType)))
		{
			deviceZombieListDictionary.Add(type, new List<DeviceZombie>());
			Pool<DeviceZombie> pool = new Pool<DeviceZombie>(() => ((GameObject)Instantiate(prefabZombie)).GetComponent<DeviceZombie>());
			pool.WhenFree = zombie => zombie.gameObject.SetActive(false);
			pool.WhenBusy = zombie => zombie.gameObject.SetActive(true);
			deviceZombiePoolDictionary.Add(type, pool);
		}
	}

	void OnDestroy()
	{
		if (_instance == this)
		{
			_instance = null;
			isDestroy = true;
		}
	}

	public void DestroyZombie(string deviceType, DeviceZombie zombie)
	{
		deviceZombieListDictionary[deviceType].Remove(zombie);
		deviceZombiePoolDictionary[deviceType].FreeElement(zombie);
	}
}
