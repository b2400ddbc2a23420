using UnityEngine;
using com.lantevan.battle;

/// <summary>
/// Brings zombies into the battle: it gives every spot of the map its waves and starts them when
/// the battle starts, and makes each zombie through ZombieFactory at its spot (or at a position),
/// entering it in ZombieSystemManager.zombieList.
/// </summary>
public class ZombieAppear : MonoBehaviour
{
	private static ZombieAppear _instance;

	public static ZombieAppear Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = Object.FindObjectOfType(typeof(ZombieAppear)) as ZombieAppear;
				if (_instance == null)
				{
					_instance = new GameObject("ZombieAppear").AddComponent<ZombieAppear>();
				}
			}
			return _instance;
		}
	}

	void OnDestroy()
	{
		if (_instance == this)
		{
			_instance = null;
		}
	}

	/// <summary>
	/// One ZombieSpot per spot of the map, each running its spot's waves (and the reward wave when
	/// the task has one).
	/// </summary>
	public void StartAppear()
	{
		ZombieSystemManager manager = ZombieSystemManager.instance;
		ZombieEndlessMode.Reset();
		for (int i = 0; i < manager.zombieSpotCount; i++)
		{
			ZombieSpot spot = new GameObject("ZombieSpot" + i).AddComponent<ZombieSpot>();
			spot.transform.parent = transform;
			spot.BindGenerator(AppearZombie);
			spot.BindParams(manager.GetZombieSpot(i), manager.spotWaveList[i]);
			if (manager.missionType == MissionType.EndlessMission)
			{
				spot.StartGenerateZombieEndless();
			}
			else
			{
				spot.StartGenerateZombie();
			}
			if (GameGlobal.IsTaskHasBonusWave())
			{
				spot.StartGenerateRewardWave();
			}
		}
	}

	/// <summary>
	/// Makes a zombie at the spot; it walks in from there onto the spot's cell.
	/// </summary>
	public Zombie AppearZombie(ZombieSpotInfo spot, ZombieType type, string zombieID)
	{
		Vector2 position = ZombieSystemManager.instance.spotsPosition[spot.index];
		return Appear(type, zombieID, position, spot.rowNum, spot.colNum);
	}

	/// <summary>
	/// Makes a zombie of the given table index at a position on the grid.
	/// </summary>
	public Zombie AppearZombieByPosition(Vector3 position, ZombieType type, int index)
	{
		Vector2 cell = MapData.XYToIJ(position);
		int row = Mathf.Clamp((int)cell.x, 0, MapData.ROWS - 1);
		int col = Mathf.Clamp((int)cell.y, 0, MapData.COLS - 1);
		return Appear(type, ((int)type).ToString() + index, position, row, col);
	}

	private Zombie Appear(ZombieType type, string zombieID, Vector2 position, int row, int col)
	{
		Zombie zombie = ZombieFactory.instance.CreateZombie(type, zombieID);
		zombie.id = zombieID;
		zombie.Position = position;
		zombie.GetComponent<ZombieAttack>().Begin(row, col);
		ZombieSystemManager.instance.zombieList.Add(zombie);
		return zombie;
	}
}
