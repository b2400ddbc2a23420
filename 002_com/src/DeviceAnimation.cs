/*
 * Keeps three pooled zombies under this object for its device type. Update starts CreateZombie
 * whenever the type's shared list in DeviceZombieControl is empty. The coroutine takes zombies
 * from the matching pool one second apart and spreads them across the container width. OnDisable
 * hands the listed zombies back to DeviceZombieControl and clears the list.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Lantevan.Base;


public class DeviceAnimation : BaseMonoBehaviour {
	
    private Pool<DeviceZombie> _pool;

    public DevicesType deviceType;

    private List<DeviceZombie> _zombieList;

    List<DeviceZombie> zombieList
    {
        get
        {
            // Returns null once DeviceZombieControl is destroyed; Update and OnDisable check for
            // this before using the list.
            if (DeviceZombieControl.isDestroy)
            {
                return null;
            }
            return DeviceZombieControl.instance.deviceZombieListDictionary[deviceType.ToString()];
        }
    }

    Pool<DeviceZombie> deviceZombiePool
    {
        get
        {
            if (_pool == null)
            {
                _pool = DeviceZombieControl.instance.deviceZombiePoolDictionary[deviceType.ToString()];
            }
            return _pool;
        }
    }
	
	private bool _canUpdate;
	private UIContainer _uiContainer;
	
	UIContainer uiContainer
	{
		get
		{
			if(_uiContainer == null)
			{
				_uiContainer = transform.Find("Container").GetComponent<UIContainer>();
			}
			return _uiContainer;
		}
	}
	
	void Awake ()
	{
        GameGlobal.SetTimeScale(true);
	}
	
	void OnEnable ()
	{

		
	}
	
	void OnDisable ()
	{
        if (!DeviceZombieControl.isDestroy)
        {
            for (int i = 0; i < zombieList.Count; i++)
            {
                DeviceZombieControl.instance.DestroyZombie(zombieList[i].deviceType, zombieList[i]);
            }
        }


		if(zombieList != null)
		{
			zombieList.Clear();
		}
	}
	
    IEnumerator CreateZombie()
	{
		zombieList.Clear();
	    
        for(int i = 0;i < 3 ;i ++)
		{
            DeviceZombie zombie = deviceZombiePool.GetFreeElement();
            zombie.deviceType = deviceType.ToString();
            zombieList.Add(zombie);
            zombie.Init();
			zombie.transform.parent = transform;
            zombie.transform.localRotation = new Quaternion(0,0,0,1);
			// With width w from rectangle.Size.x, zombie i sits at x = -w/2 + 30 + i*w/3 along the
			// top edge. For w = 300 the x values are -120, -20 and 80.
			zombie.transform.localPosition = new Vector3(-rectangle.Size.x/2 + 30 + i * rectangle.Size.x/3,rectangle.Size.y/2,-3);
			yield return new WaitForSeconds(1);
		}
	}
	
	bool isAllZombieUnActive
	{
		get
		{
			for(int i = 0 ; i < zombieList.Count ; i ++)
			{
				if(zombieList[i].gameObject.activeSelf)
				{
					return false;
				}
			
			}
			return true;
		}
	}
	
	
	void Update ()
	{
		// The first zombie is added before the first yield, so the list stops being empty in the
		// same frame. As a result the coroutine starts only once per refill.
		if(zombieList != null && zombieList.Count == 0 )
		{
			StartCoroutine("CreateZombie");
		}
	}
}
