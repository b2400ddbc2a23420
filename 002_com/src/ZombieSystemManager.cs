/*
 * Runs one battle's zombie side as a scene singleton. Start reads the map editor data, builds a
 * six-column spot table from the spot positions, copies each spot's groups into SpotWaves while
 * adding their amounts to totalNumOfZombie, and collects the distinct zombie types. StartGame,
 * raised by the UI, then builds the game map and A* grid from that table. Update uses the spawn
 * count and game flags to open the reward wave and to raise delegateGameOver. CheckPath gives a
 * zombie with no path a target structure and a route to a free cell next to it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.lantevan.battle;

public class ZombieSystemManager : MonoBehaviour
{
	private static ZombieSystemManager _instance;	
	public GameMap currentMap;
	public AStar aStar;
    public MissionType missionType;
	
	public event System.Action delegateGameStart;
	private int _totalNumOfZombie;
	private int _currentNumOfZombie;

	public GameObject obstacleCreater;
	private List<Zombie> _zombieList;
	private List<ZombieType> _zombieTypes;
	/// <summary>
	/// One row per spot, with columns for direction, type, x offset, y offset, row and column;
	/// InitZombieSpots fills it and ResetMapData passes it to MapTool.InitGameMap.
	/// </summary>
	private int[,] _spotsInitialInfo;
	private ZombieEvilMapEditor _mapEditor;
	private bool _isZombieCreating;

	private List<ZombieMissile> _zombieMissileList;

	private float _rewardWaveStartTime;
	private bool _duringRewardWave;
	private bool _rewardWaveEnd;
	private bool _bossShown;

	private List<SpotWaves> _spotWavesList;

	private List<Vector2> _spotsPosition;
	private List<ScriptableZombieRefresh> _zombieSpotsInfoFromEditor;

	/// <summary>
	/// Reset to 0 whenever the structure count changes and only written to the log; per-zombie
	/// targeting uses targetIndexDic.
	/// </summary>
	private int targetIndex;
	private int obstacleCount;

	public static ZombieSystemManager instance
	{
		get
		{
			if(_instance == null)
			{
				// Searches the scene only while nothing is cached. With no match it makes a new
				// object; with several it keeps the first and destroys the other components.
				Object []objects = Object.FindSceneObjectsOfType(typeof(ZombieSystemManager));
				
				if(objects.Length == 0)
				{
					GameObject go = new GameObject("ZombieSystemManager");
					_instance = go.AddComponent<ZombieSystemManager>();
				}
				else if(objects.Length == 1)
				{
					_instance = objects[0] as ZombieSystemManager;
				}
				else if(objects.Length > 1)
				{
					_instance = objects[0] as ZombieSystemManager;
					
					for(int i = 1; i < objects.Length; ++i)
					{
						Destroy(objects[i]);
					}
					
					_instance = objects[0] as ZombieSystemManager;
				}				
			}
			
			return _instance;
		}
	}
	 
	void OnDestroy()
	{   
		// Unhooks the static UI events so a destroyed manager is not called again, and clears the
		// cache so the next lookup searches the scene again.
		GamingUIControler.delegateOnStartGame -= StartGame;
		GamingUIControler.delegateOnFinishGame -= NoticeAndActivityData.SubmitDailyTask;
		_instance = null;
	}
	
	void Reset()
	{
		// Takes the instance slot only when it is empty and leaves an existing one alone.
		if(_instance != null && _instance != this)
		{
			return;
		}
		else if(_instance == null)
		{
			_instance = this;
		}
	}

	void Awake()
	{
		ZombieData.init();
		RewardWaveData.Init();
	}

	void Start()
	{
		// Order matters: GetMapEditorData sets the lists and sized table that the next three steps
		// read, and StartGame needs the spot table before it builds the map.
		GameGlobal.ResetGamingData();
		WaveTipsControl.instance.Init();
		GetMapEditorData();
		InitZombieSpots();
		InitZombieGroups();
		InitZombieTypes();
		ZombieFactory.instance.Init();
		GamingUIControler.delegateOnStartGame += StartGame;
		// The battle's kills count from 0 and go to their daily tasks once, at its end (the win, or
		// the fail that the revive's offer leaves).
		NoticeAndActivityData.ResetKillData();
		GamingUIControler.delegateOnFinishGame += NoticeAndActivityData.SubmitDailyTask;
	}
	
	public MapData map
	{
		get
		{
			return MapData.instance;
		}
	}
	
	private void StartGame()
	{
		ResetMapData();

		if(obstacleCreater != null )
		{
			obstacleCreater.SetActive(false);
		}
		
		// Until this is set, Update returns at once.
		_isZombieCreating = true;
		GameFlag.hasStart = true;
		ZombieAppear.Instance.StartAppear();
		
		if(GameGlobal.missionType == MissionType.Tutorial)
		{
			StartCoroutine(ShowTutorial());
		}
	}
	
	/// <summary>
	/// Raised once when the battle is decided: with false when the hero has no life left, with
	/// true when every planned zombie has come and died.
	/// </summary>
	public static event System.Action<bool> delegateGameOver;

	void Update()
	{
		if(!_isZombieCreating || GameFlag.isGameOver || GameFlag.duringRevive)
		{
			return;
		}
		// The task's reward wave comes once the planned zombies have all come and died.
		if(!_duringRewardWave && !_rewardWaveEnd && GameGlobal.IsTaskHasBonusWave() && _currentNumOfZombie >= _totalNumOfZombie && zombieList.Count == 0)
		{
			_duringRewardWave = true;
			_rewardWaveStartTime = Time.time;
		}
		// If both hold on the same frame, the loss wins: the tutorial hold needs !lost, and the
		// event receives false.
		bool lost = GameFlag.GameOverByLife();
		bool won = GameFlag.GameOverByNum();
		// The first mission's waves end at tutorial step 1 in its boss, whom the hero's script
		// takes on to the base: that battle is not won.
		if(won && !lost && GameGlobal.currentTaskID == 101100 && (_bossShown || TutorialsControler.GetCurrentStep() == 1))
		{
			if(!_bossShown)
			{
				_bossShown = true;
				BossControl.instance.showBoss(true);
				TutorialsControler.ShowSimpleTutorial(1, PersonType.COMMANDER);
			}
			return;
		}
		if(lost || won)
		{
			// Setting isGameOver makes later frames return at the top of Update, so they never
			// reach this block again.
			GameFlag.isGameOver = true;
			if(delegateGameOver != null) delegateGameOver(!lost);
		}
	}
	
	private IEnumerator ShowTutorial()
	{
		// Shows tutorial step 4 three seconds after the start; nothing follows the later 7-second
		// wait.
		yield return new WaitForSeconds(3f);
		TutorialsControler.ShowSimpleTutorial(4, PersonType.COMMANDER, null);
		yield return new WaitForSeconds(7f);
	}
	
	public bool isZombieCreateing
	{
		get
		{
			return _isZombieCreating;
		}
	}
	
	public int totalNumOfZombie
	{
		get
		{
			return _totalNumOfZombie;
		}
	}
	
	public int currentNumOfZombie
	{
		get
		{
			return _currentNumOfZombie;
		}	
		set
		{
			_currentNumOfZombie = value;	
		}
	}
	
	private void GetMapEditorData()
	{
		// Needs obstacleCreater with an ObstacleCreater component; the spot table gets one row per
		// editor spot position.
		_mapEditor =  obstacleCreater.GetComponent<ObstacleCreater>().mapEditor;
		_zombieList = new List<Zombie>();
		_spotsPosition = _mapEditor.ZombieFactoryPosition;
		_zombieSpotsInfoFromEditor = _mapEditor.scriptableZombieRefresh;
		_spotsInitialInfo = new int[_spotsPosition.Count, 6];
		missionType = GameGlobal.missionType;
	}
	
	/// <summary>
	/// Keeps types in the order they are first seen; a type used by several spots or groups is
	/// added once.
	/// </summary>
	private void InitZombieTypes()
	{
		_zombieTypes = new List<ZombieType>();
		for( int i = 0; i < _zombieSpotsInfoFromEditor.Count; i++)
		{
			for( int j = 0; j < _zombieSpotsInfoFromEditor[i].groups.Count; j++)
			{
				for( int k = 0; k < _zombieSpotsInfoFromEditor[i].groups[j].zombieTypes.Count; k++)
				{
					if( !_zombieTypes.Contains( _zombieSpotsInfoFromEditor[i].groups[j].zombieTypes[k]))
					{
						_zombieTypes.Add( _zombieSpotsInfoFromEditor[i].groups[j].zombieTypes[k]);
					}
				}
			}
		}
	}
	
	private void InitZombieGroups()
	{
		_spotWavesList = new List<SpotWaves>();
		for( int i = 0; i < _zombieSpotsInfoFromEditor.Count; i++)
		{
			List<ZombieGroup> _zombieGroupsFromEdit = _zombieSpotsInfoFromEditor[i].groups;
			
			_spotWavesList.Add(new SpotWaves());
			for(int j = 0; j < _zombieGroupsFromEdit.Count; j++)
			{
				ZombieGroup zombieGroup = _zombieGroupsFromEdit[j];

				_spotWavesList[i].waves.Add(zombieGroup);
				
				for(int k = 0; k < zombieGroup.amounts.Count; k++)
				{
					// Adds to the running total and never resets it; a group with amounts 5 and 3
					// raises it by 8.
					_totalNumOfZombie += zombieGroup.amounts[k];
				}
			}
		}
	}
	
	private void InitZombieSpots()
	{
		for(int i = 0; i < _spotsPosition.Count; i++)
		{
			// Left means x below -427 and right means x above 427; otherwise y above 240 means
			// top. A spot with x between -427 and 427 and y at most 240 matches no branch and
			// keeps its row of zeros.
			int x = (int)(_spotsPosition[i].x);
			int y = (int)(_spotsPosition[i].y);
		
			if(x < -427 && y <= 240)
			{
				// For x = -500 and y = 100: row = 340 / 32 = 10 with integer division, and the x
				// offset is -500 + 427 = -73.
				int row = (y + 240)/32;
				int col = 0;
			
				_spotsInitialInfo[i, 0] = (int)ZombieSpotDirection.Left;
				_spotsInitialInfo[i, 1] = ZombieSpotInfo.TYPE_WALK;
				_spotsInitialInfo[i, 2] = x + 427;
				_spotsInitialInfo[i, 3] = 0;
				_spotsInitialInfo[i, 4] = row;
				_spotsInitialInfo[i, 5] = col;
			}
			else if(x < -427 && y > 240)
			{
				int row = 14;
				int col = 0;
			
				_spotsInitialInfo[i, 0] = (int)ZombieSpotDirection.Left;
				_spotsInitialInfo[i, 1] = ZombieSpotInfo.TYPE_WALK;
				_spotsInitialInfo[i, 2] = x + 427;
				_spotsInitialInfo[i, 3] = y - 240;
				_spotsInitialInfo[i, 4] = row;
				_spotsInitialInfo[i, 5] = col;
			}
			else if(x > 427 && y <= 240)
			{
				// Right-side spots get their row from MapData.XYToIJ and always sit in column 30.
				int row = (int)(MapData.XYToIJ(new Vector2(x , y)).x);
				int col = 30;
			
				_spotsInitialInfo[i, 0] = (int)ZombieSpotDirection.Right;
				_spotsInitialInfo[i, 1] = ZombieSpotInfo.TYPE_WALK;
				_spotsInitialInfo[i, 2] = x - 427;
				_spotsInitialInfo[i, 3] = 0;
				_spotsInitialInfo[i, 4] = row;
				_spotsInitialInfo[i, 5] = col;
			}
			else if(x > 427 && y > 240)
			{
				int row = 14;
				int col = 30;
			
				_spotsInitialInfo[i, 0] = (int)ZombieSpotDirection.Right;
				_spotsInitialInfo[i, 1] = ZombieSpotInfo.TYPE_WALK;
				_spotsInitialInfo[i, 2] = x - 427;
				_spotsInitialInfo[i, 3] = y - 240;
				_spotsInitialInfo[i, 4] = row;
				_spotsInitialInfo[i, 5] = col;
			}
			else if(y > 240)
			{
				int row = 14;
				int col = (int)(MapData.XYToIJ(new Vector2(x , y)).y);
				
				_spotsInitialInfo[i, 0] = (int)ZombieSpotDirection.Top;
				_spotsInitialInfo[i, 1] = ZombieSpotInfo.TYPE_WALK;
				_spotsInitialInfo[i, 2] = 0;
				_spotsInitialInfo[i, 3] = y - 240;
				_spotsInitialInfo[i, 4] = row;
				_spotsInitialInfo[i, 5] = col;
			}
		}
	}
		
	/// <summary>
	/// Returns a non-null path unchanged. Otherwise it lists the structures not in the Enemy camp,
	/// sorts them nearest first from the start cell, and uses this zombie's rank in targetIndexDic
	/// to pick its target. It then gathers free cells next to the target that A* can reach. If
	/// there are none, it moves to the next rank by recursion; past the last rank it heads for a
	/// random wall point.
	/// </summary>
	public AStarPath CheckPath(AStarPath path , int startRow ,int startCol, Zombie zombie)
	{
		int a = 0;
		int b = 0;
		if(path == null)
		{
			AStarPath _path = null;
			Vector2 startPosition = MapData.IJToXY(startRow, startCol);
			ZombieAttack _za = zombie.GetComponent<ZombieAttack>();
			List<Obstacle> tempList = new List<Obstacle>();
			// When the structure count changes, the shared targetIndex resets; the per-zombie rank
			// in targetIndexDic resets only once it lies past the end of the list below.
			if(map.GetObstacles().Count != obstacleCount)
			{
				obstacleCount = map.GetObstacles().Count;
				targetIndex = 0;
			}
			if(!targetIndexDic.ContainsKey(zombie))
			{
				targetIndexDic.Add(zombie, 0);
			}
			for(int i= 0;i<map.GetObstacles().Count;i++)
			{
				if(!(map.GetObstacles()[i].obstacleData.campType == CampType.Enemy))
				{
					tempList.Add(map.GetObstacles()[i]);
				}
			}
			if(tempList.Count==0)
			{
				return null;
			}
			for(int m = 0;m<tempList.Count-1;m++)
			{
				for(int n=0;n<tempList.Count-m-1;n++)
				{
					// Swapping neighbours by distance from the start cell's world position puts
					// the nearest structure first.
					if(Vector2.Distance(startPosition, tempList[n].Position) > Vector2.Distance(startPosition,tempList[n+1].Position))
					{
						Obstacle temp = tempList[n];
						tempList[n] = tempList[n+1];
						tempList[n+1] = temp;
					}
				}
			}
			// A rank past the end of a list that destroyed structures have shortened starts again at
			// the nearest.
			if(targetIndexDic[zombie] >= tempList.Count)
			{
				targetIndexDic[zombie] = 0;
			}
			_za.targetObstacle = tempList[targetIndexDic[zombie]];
			Obstacle targetObstacle = tempList[targetIndexDic[zombie]];
			zombie.hasPath = false;

			List<int> NodeList = new List<int>();
			
			// Cells are gathered only when the start row is at or past the target's first row;
			// from an earlier row NodeList stays empty and the next structure is tried.
			if(startRow >= targetObstacle.i)
			{
				// Start within the target's rows and to its right: the candidates are the column
				// just past its right edge, one cell per row.
				if(startRow >= targetObstacle.i && startRow < targetObstacle.i + targetObstacle.sizeI && startCol >= targetObstacle.j + targetObstacle.sizeJ)
				{
					for(int i = 0; i < targetObstacle.sizeI; i++)
					{
						if(AStar.isWalkNode(map.cells[ targetObstacle.i + i, targetObstacle.j + targetObstacle.sizeJ]))
						{
							if(aStar.GetPathBetween(startRow, startCol, targetObstacle.i + i, targetObstacle.j + targetObstacle.sizeJ, zombie.sizeX, zombie.sizeY) != null)
							{
								NodeList.Add( targetObstacle.i + i);
								NodeList.Add( targetObstacle.j + targetObstacle.sizeJ);
							}
						}
					}
				}
				else if( startRow >= targetObstacle.i && startRow < targetObstacle.i + targetObstacle.sizeI && startCol + zombie.sizeX - 1 < targetObstacle.j)
				{
					// Start within its rows and to its left: the column sizeX cells before its
					// left edge, so a zombie sizeX wide ends flush against it.
					for(int i = 0; i < targetObstacle.sizeI; i++)
					{
						if( AStar.isWalkNode(map.cells[ targetObstacle.i + i, targetObstacle.j - zombie.sizeX]))
						{
							if(aStar.GetPathBetween(startRow, startCol, targetObstacle.i + i, targetObstacle.j -zombie.sizeX, zombie.sizeX, zombie.sizeY)!=null)
							{
								NodeList.Add( targetObstacle.i + i);
								NodeList.Add( targetObstacle.j - zombie.sizeX);
								
							}
						}
					}
				}
				else if(startRow >= targetObstacle.i + targetObstacle.sizeI && startCol + zombie.sizeX - 1 < targetObstacle.j)
				{
					
					// Start past its last row and to its left: the left column plus the row just
					// past its bottom, shifted left by sizeX.
					for(int i = 0; i < targetObstacle.sizeI; i++)
					{
						if( AStar.isWalkNode(map.cells[ targetObstacle.i + i, targetObstacle.j - zombie.sizeX]))
						{
							if(aStar.GetPathBetween(startRow, startCol, targetObstacle.i + i, targetObstacle.j - zombie.sizeX, zombie.sizeX, zombie.sizeY)!=null)
							{
								NodeList.Add( targetObstacle.i + i);
								NodeList.Add( targetObstacle.j - zombie.sizeX);
							}
						}
					}
					
					for(int j = 0; j < targetObstacle.sizeJ; j++)
					{
						if(AStar.isWalkNode(map.cells[ targetObstacle.i + targetObstacle.sizeI, targetObstacle.j - zombie.sizeX + j]))
						{
							if(aStar.GetPathBetween(startRow, startCol, targetObstacle.i + targetObstacle.sizeI, targetObstacle.j - zombie.sizeX + j, zombie.sizeX, zombie.sizeY)!=null)
							{
								NodeList.Add( targetObstacle.i + targetObstacle.sizeI);
								NodeList.Add( targetObstacle.j - zombie.sizeX + j);
							}
							
						}
					}
				}
				else if(startRow >= targetObstacle.i + targetObstacle.sizeI && startCol >= targetObstacle.j + targetObstacle.sizeJ)
				{
					// Start past its last row and to its right: the right column plus the row just
					// past its bottom.
					for(int i = 0; i < targetObstacle.sizeI; i++)
					{
						if(AStar.isWalkNode(map.cells[ targetObstacle.i + i, targetObstacle.j + targetObstacle.sizeJ]))
						{
							if(aStar.GetPathBetween(startRow, startCol, targetObstacle.i + i, targetObstacle.j + targetObstacle.sizeJ, zombie.sizeX, zombie.sizeY)!=null)
							{
								NodeList.Add( targetObstacle.i + i);
								NodeList.Add( targetObstacle.j + targetObstacle.sizeJ);
							}
						}
					}
					
					for(int j = 0; j < targetObstacle.sizeJ; j++)
					{
						if( AStar.isWalkNode(map.cells[ targetObstacle.i+ targetObstacle.sizeI, targetObstacle.j + j]))
						{
							if(aStar.GetPathBetween(startRow, startCol, targetObstacle.i + targetObstacle.sizeI, targetObstacle.j + j, zombie.sizeX, zombie.sizeY)!=null)
							{
								NodeList.Add( targetObstacle.i + targetObstacle.sizeI);
								NodeList.Add( targetObstacle.j + j);
							}
						}
					}
				}
				else
				{
					// Any other start, such as past its rows within its column span, tries only
					// the row just past its bottom.
					for(int i = 0; i < targetObstacle.sizeJ; i++)
					{
						if( AStar.isWalkNode(map.cells[targetObstacle.i + targetObstacle.sizeI,  targetObstacle.j + i]))
						{
							if(aStar.GetPathBetween(startRow, startCol, targetObstacle.i + targetObstacle.sizeI, targetObstacle.j + i, zombie.sizeX, zombie.sizeY)!=null)
							{
								NodeList.Add( targetObstacle.i + targetObstacle.sizeI);
								NodeList.Add( targetObstacle.j + i);
							}
						}
					}
				} 
			}
			Log.Error("target obstacle row:  " + targetObstacle.i + "   col:  " + targetObstacle.j + "  obstacle size:  " + targetObstacle.sizeI + "   j:  " + targetObstacle.sizeJ + "target index:  " + targetIndex);
			if(NodeList.Count == 0)
			{
				if(targetIndexDic[zombie] < tempList.Count - 1)
				{
					// Each retry moves to the next-nearest structure; the recursion stops once the
					// last rank is reached.
					targetIndexDic[zombie]++;
					_path = CheckPath(_path, startRow, startCol, zombie);
				}
				else
				{
					UnityEngine.Debug.LogError("node count ==0");
					// When no structure can be reached, the zombie walks to a random wall point
					// from MapTool, and isAttackObstacle is left unset because of the early
					// return.
					int rd = Random.Range(1, MapTool.WALL_POINT_GRID.Length/2);
					_path = ZombieSystemManager.instance.aStar.GetPathBetween(startRow, startCol, MapTool.WALL_POINT_GRID[rd,0], MapTool.WALL_POINT_GRID[rd,1], zombie.sizeX, zombie.sizeY);
					return _path;
				}
			}		
			else
			{
				// NodeList holds row and column pairs, so pair k sits at indexes 2k and 2k+1.
				int xr = Random.Range(0, NodeList.Count/2 - 1);
				a = NodeList[2 * xr];
				b = NodeList[2 * xr + 1];
				_path = aStar.GetPathBetween(startRow, startCol, NodeList[2 * xr], NodeList[2 * xr + 1], zombie.sizeX, zombie.sizeY);
				// A goal cell on or past the row after the target's last row sets attackFront.
				if(NodeList[2 * xr] >= targetObstacle.i + targetObstacle.sizeI)
				{
					zombie.attackFront = true;
				}
				else
				{
					zombie.attackFront = false;
				}
			}

			_za.isAttackObstacle = true;
			return _path;
		}
		return path;
	}

	public void ResetMapData()
	{
		// Called by StartGame; builds the game map from the spot table and a new AStar over
		// MapData.
		currentMap = MapTool.InitGameMap(map, _spotsInitialInfo);
		aStar = new AStar(map, 15, 31);
	}

	
	public ZombieSpotInfo GetZombieSpot(int index)
	{
		// Works only after ResetMapData has built currentMap.
		return currentMap.spots[index];
	}
	
	public int zombieSpotCount
	{
		get
		{
			return currentMap.spots.Length;
		}
	}
	
	public List<Vector2> spotsPosition
	{
		get
		{
			return _spotsPosition;
		}
	}
	
	public List<SpotWaves> spotWaveList
	{
		get
		{
			return _spotWavesList;
		}
	}
	
	public List<Zombie> zombieList
	{
		get
		{
			if( _zombieList == null)
			{
				_zombieList = new List<Zombie>();
			}
			return _zombieList;
		}
	}
	
	public void StopAllZombies()
	{
		for( int i = 0; i < zombieList.Count; i++)
		{
			zombieList[i].Stop();
		}
	}
	
	public List<ZombieType> zombieTypes
	{
		get
		{
			return _zombieTypes;
		}
	}

	public List<ZombieMissile> zombieMissleList
	{
		get
		{
			if( _zombieMissileList == null)
			{
				_zombieMissileList = new List<ZombieMissile>();
			}
			return _zombieMissileList;
		}
	}
	
	public float rewardWaveStartTime
	{
		get
		{
			return _rewardWaveStartTime;
		}
		set
		{
			_rewardWaveStartTime = value;
		}
	}
	
	public bool duringRewardWave
	{
		get
		{
			return _duringRewardWave;
		}
		set
		{
			_duringRewardWave = value;
		}
	}
	
	public bool rewardWaveEnd
	{
		get
		{
			return _rewardWaveEnd;
		}
		set
		{
			_rewardWaveEnd = value;
		}
	}

    /// <summary>
    /// Each zombie's rank in CheckPath's nearest-first structure list; an entry is added on the
    /// zombie's first CheckPath and never removed here.
    /// </summary>
    public Dictionary<Zombie, int> targetIndexDic = new Dictionary<Zombie, int>();
}
