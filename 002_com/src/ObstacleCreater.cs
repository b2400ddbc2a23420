using System.Collections.Generic;
using com.lantevan.userinfo;
using UnityEngine;

/// <summary>
/// Device placement before the battle. It lays out the current task's map (its zombie spots and
/// waves are read by ZombieSystemManager) and holds the drag state the placement arrows set. The
/// player's researched devices come into the wrapper one at a time, where the arrows of the cell
/// grid nudge them; a tap on the device puts it down on free cells and brings in the next. When
/// the battle starts, the device in the wrapper is put down if its cells are free, and the devices
/// put down leave the creator, which ZombieSystemManager then hides.
/// </summary>
public class ObstacleCreater : MonoBehaviour
{
	public enum MoveState
	{
		DirectX,
		DirectY,
	}

	public bool selected;
	public MoveState moveState;
	public ObstacleWraper obstacleWraper;
	public CellBottomCreater cellBottomCreater;

	private ZombieEvilMapEditor _mapEditor;
	private Vector3 _startPosition;
	private List<DeviceInformation> _waiting = new List<DeviceInformation>();
	private List<Obstacle> _placed = new List<Obstacle>();
	private Obstacle _current;

	/// <summary>
	/// The map of the task, from the map index of the level table.
	/// </summary>
	public ZombieEvilMapEditor mapEditor
	{
		get
		{
			if (_mapEditor == null)
			{
				Object prefab = PrefabAssetManager.Load("Local/Map/Map_" + LevelData.currentLevelData.mapIndex, typeof(GameObject), false);
				GameObject map = Instantiate(prefab) as GameObject;
				map.transform.parent = transform;
				_mapEditor = map.GetComponent<ZombieEvilMapEditor>();
			}
			return _mapEditor;
		}
	}

	void Awake()
	{
		_startPosition = obstacleWraper.transform.position;
		obstacleWraper.touchableObject.SetClickEvent(PutDown);
		// Before ZombieSystemManager's Start subscribes, so the devices are out before it hides this.
		GamingUIControler.delegateOnStartGame += StartGame;
	}

	void Start()
	{
		_waiting = UserInformation.deviceList.FindAll(d => d.ResearchLevel > 0);
		TakeNext();
	}

	void OnDestroy()
	{
		GamingUIControler.delegateOnStartGame -= StartGame;
	}

	/// <summary>
	/// The next researched device, made from its prefab with its tier's data and upgrade level,
	/// comes into the wrapper at the wrapper's first spot; the grid and its arrows show around it.
	/// </summary>
	void TakeNext()
	{
		_current = null;
		cellBottomCreater.gameObject.SetActive(false);
		if (_waiting.Count == 0)
		{
			return;
		}
		DeviceInformation device = _waiting[0];
		_waiting.RemoveAt(0);
		obstacleWraper.transform.position = _startPosition;
		GameObject go = Instantiate(StaticData.GetDevicePrefab(device.DeviceId)) as GameObject;
		go.transform.parent = obstacleWraper.transform;
		go.transform.localPosition = Vector3.zero;
		_current = go.GetComponent<Obstacle>();
		_current.obstacleData = StaticData.GetDeviceData(device.DeviceId, device.ResearchLevel);
		_current.initialData(UserInformation.GetDeviceUpgradeLevel(device.DeviceId, device.ResearchLevel));
		obstacleWraper.rectangle.Size = new Vector2(_current.sizeJ * MapData.size.x, _current.sizeI * MapData.size.y);
		cellBottomCreater.SetSize(_current.sizeI, _current.sizeJ);
		cellBottomCreater.SetCellState(obstacleWraper.CheckIsPlaceAvailable());
		cellBottomCreater.gameObject.SetActive(true);
	}

	/// <summary>
	/// Puts the device in the wrapper down on its cells when they are free.
	/// </summary>
	bool Place()
	{
		if (_current == null || !obstacleWraper.CheckIsPlaceAvailable())
		{
			return false;
		}
		_current.transform.parent = transform;
		MapData.instance.AddObstacle(_current);
		_placed.Add(_current);
		_current = null;
		return true;
	}

	void PutDown()
	{
		if (Place())
		{
			TakeNext();
		}
		else
		{
			cellBottomCreater.SetCellState(false);
			TipsWordsView.GetInstance().Show(StaticData.textSettings.PUT_DEVICE_FORBIDDEN, TipsColor.Red);
		}
	}

	void StartGame()
	{
		Place();
		foreach (Obstacle obstacle in _placed)
		{
			obstacle.transform.parent = null;
		}
	}
}
