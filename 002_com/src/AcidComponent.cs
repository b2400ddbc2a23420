/*
 * Gives a zombie an acid pool when it dies. AttachedToZombie adds the component, destroys it again
 * when the zombie's delegateOnActiveFlase fires, and hooks CreateAcidWater to the zombie's
 * delegateDead. On death a liquid object from ZombieFactory is placed under the zombie, and each
 * obstacle within 80 units in the x-y plane is recorded. Each tick of the liquid's
 * delegateOnCreate then does 1 damage to every recorded obstacle and removes those whose life
 * reaches zero.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(Zombie))]
public class AcidComponent : MonoBehaviour {

	private Zombie _zombie;
	private GameObject _acidWater;
	private bool _damageStart;
	private List<Obstacle> _obstalceList;

	public static AcidComponent AttachedToZombie( Zombie zombie)
	{
		AcidComponent ret = zombie.gameObject.AddComponent<AcidComponent>();
		zombie.delegateOnActiveFlase += () => { 
			Object.Destroy( ret);
		};
		ret.Init();
		return ret;
	}

	void OnDestroy()
	{
		// Unhooks the death handler so a destroyed component is not called when its zombie later
		// dies.
		zombie.delegateDead -= CreateAcidWater;
	}
	
	void Init()
	{
		zombie.delegateDead += CreateAcidWater;
	}

	List<Obstacle> obstalceList
	{
		get
		{
			if( _obstalceList == null)
			{
				_obstalceList = new List<Obstacle>();
			}
			return _obstalceList;
		}
	}

	Zombie zombie
	{
		get
		{
			if( _zombie == null)
			{
				_zombie = GetComponent<Zombie>();
			}
			return _zombie;
		}
	}

	GameObject acidWater
	{
		get
		{
			if( _acidWater == null)
			{
			    // Created once per component, so later reads return the same pool object.
			    _acidWater = ZombieFactory.instance.CreateZombieLiquid();
			}
			return _acidWater;
		}
	}

	void CreateAcidWater()
	{
	    acidWater.GetComponent<ZombieLiquied>().delegateOnCreate += AcidWaterDamage;
		acidWater.GetComponent<ZombieLiquied>().StartDamage();
		acidWater.transform.localScale = new Vector3( 0.5f, 0.5f, 1);
		// The pool sits 10 units deeper in z than the zombie; the distance check below ignores z.
		acidWater.transform.position = transform.position + new Vector3( 0, 0, 10);
		CheckObstacle();
    }

	void CheckObstacle()
	{
		List<Obstacle> obList = MapData.instance.obstacles;
		for( int i = 0; i < obList.Count; i++)
		{
			if( GetDistanceBetween(acidWater.transform.position, obList[i].transform.position) < 80)
			{
				obstalceList.Add( obList[i]);
			}
		}
	}

	void AcidWaterDamage()
	{
		for(int i = 0; i <obstalceList.Count; i++)
		{
			obstalceList[i].GetHurt(1);
			if( obstalceList[i].life <= 0)
			{
				ZombieSystemManager.instance.map.DestoryObstacle( obstalceList[i]);
				// Removing shifts later items down one slot, so i steps back to visit the item
				// that moved into this slot.
				obstalceList.Remove( obstalceList[i]);
				i--;
			}
		}
	}

	/// <summary>
	/// Uses only x and y: (0,0,10) and (30,40,0) are 50 apart.
	/// </summary>
	private float GetDistanceBetween( Vector3 position1, Vector3 position2)
	{
		float distX = Mathf.Abs( position1.x - position2.x);
		float distY = Mathf.Abs( position1.y - position2.y);
		return Mathf.Sqrt( distX * distX + distY * distY);
	}
		
	void Update () 
	{
	}
}
