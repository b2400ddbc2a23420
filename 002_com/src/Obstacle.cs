using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A structure on the battle grid (a device, a wall or a zombie portal) with its life and, for
/// devices, the live stats that boosts change. It keeps the zombies within attackRegion.
/// </summary>
public class Obstacle : ObstacleUnit
{
	public ScriptableObstacle obstacleData;
	[NonSerialized]
	public ZombieEvilMapEditor mapEditor;

	public float life;
	public float damage;
	public float coolingTime;
	public float attackRegion;
	public float speciality;

	public List<Zombie> zombies = new List<Zombie>();
	public Action<Zombie> delegateOnZombieEnter;
	public Action<Zombie> delegateOnZombieLeave;
	public Action delegateOnDestroy;

	/// <summary>
	/// Takes the stats of the given upgrade level: each is base + growth * level, as DeviceProperty
	/// shows them.
	/// </summary>
	public void initialData(int level)
	{
		sizeI = obstacleData.sizeI;
		sizeJ = obstacleData.sizeJ;
		life = obstacleData.fullLife + obstacleData.hpGrowth * level;
		damage = obstacleData.damage + obstacleData.damageGrowth * level;
		coolingTime = obstacleData.coolingTime + obstacleData.cdGrowth * level;
		attackRegion = obstacleData.attackRegion + obstacleData.rangeGrowth * level;
		speciality = obstacleData.speciality + obstacleData.specialGrowth * level;
	}

	public void GetHurt(float hurt)
	{
		life -= hurt;
	}

	void Start()
	{
		if (obstacleData != null && life <= 0)
		{
			initialData(0);
		}
		// A device still in the placement wrapper takes its cells when it is put down.
		if (GetComponentInParent<ObstacleWraper>() == null)
		{
			SetCellsFromPosition();
			MapData.instance.AddObstacle(this);
		}
	}

	void OnDestroy()
	{
		MapData.instance.RemoveObstacle(this);
	}

	void Update()
	{
		List<Zombie> alive = ZombieSystemManager.instance.zombieList;
		for (int k = zombies.Count - 1; k >= 0; k--)
		{
			Zombie zombie = zombies[k];
			if (!alive.Contains(zombie) || Vector2.Distance(Position, zombie.Position) >= attackRegion)
			{
				zombies.RemoveAt(k);
				if (delegateOnZombieLeave != null) delegateOnZombieLeave(zombie);
			}
		}
		for (int k = 0; k < alive.Count; k++)
		{
			Zombie zombie = alive[k];
			if (!zombies.Contains(zombie) && Vector2.Distance(Position, zombie.Position) < attackRegion)
			{
				zombies.Add(zombie);
				if (delegateOnZombieEnter != null) delegateOnZombieEnter(zombie);
			}
		}
	}
}
