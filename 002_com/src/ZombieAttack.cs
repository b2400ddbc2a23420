using UnityEngine;

/// <summary>
/// Walks its zombie along the path ZombieSystemManager.CheckPath gives, cell by cell at the
/// zombie's speed, then attacks: each attack of the animation hurts the target structure, or the
/// hero when the zombie stands at the wall. A destroyed target sends it searching again.
/// </summary>
public class ZombieAttack : MonoBehaviour
{
	[System.NonSerialized]
	public bool isAttackObstacle;
	[System.NonSerialized]
	public Obstacle targetObstacle;

	private Zombie _zombie;
	private AStarPath _path;
	private int _node;
	private int _row;
	private int _col;
	private bool _attacking;
	private bool _attackHooked;

	void Awake()
	{
		_zombie = GetComponent<Zombie>();
		_zombie.delegateMove += Move;
		_zombie.delegateAttack += HitTarget;
	}

	void OnDestroy()
	{
		_zombie.delegateMove -= Move;
		_zombie.delegateAttack -= HitTarget;
	}

	/// <summary>
	/// Starts a fresh walk from a cell (row, column); the zombie first walks onto that cell.
	/// </summary>
	public void Begin(int row, int col)
	{
		_row = row;
		_col = col;
		_path = null;
		_attacking = false;
		// Going back to the pool drops the attack hook (Zombie.Destroy), so a reused zombie hooks
		// again.
		_attackHooked = false;
		isAttackObstacle = false;
		targetObstacle = null;
	}

	private bool targetAlive
	{
		get { return targetObstacle != null && MapData.instance.obstacles.Contains(targetObstacle); }
	}

	private void Move()
	{
		if (_zombie.speed <= 0)
		{
			return;
		}
		if (_attacking)
		{
			if (!isAttackObstacle || targetAlive)
			{
				return;
			}
			StopAttack();
		}
		if (_path == null && !FindPath())
		{
			return;
		}

		Vector2 target = CellPosition((int)_path[_node].x, (int)_path[_node].y);
		Vector2 position = _zombie.Position;
		float step = _zombie.speed * Time.deltaTime;
		if (Vector2.Distance(position, target) > step)
		{
			_zombie.Position = position + (target - position).normalized * step;
			return;
		}
		_zombie.Position = target;
		_row = (int)_path[_node].x;
		_col = (int)_path[_node].y;
		_node++;
		if (_node >= _path.Count)
		{
			Arrive();
		}
	}

	private bool FindPath()
	{
		isAttackObstacle = false;
		targetObstacle = null;
		ZombieSystemManager manager = ZombieSystemManager.instance;
		_path = manager.CheckPath(null, _row, _col, _zombie);
		if (_path == null)
		{
			// No structure to go for: walk to the wall in front of the base.
			isAttackObstacle = false;
			int k = Random.Range(0, MapTool.WALL_POINT_GRID.GetLength(0));
			_path = manager.aStar.GetPathBetween(_row, _col, MapTool.WALL_POINT_GRID[k, 0], MapTool.WALL_POINT_GRID[k, 1], _zombie.sizeX, _zombie.sizeY);
		}
		if (_path == null)
		{
			return false;
		}
		_node = 0;
		_zombie.targetObstacle = targetObstacle;
		_zombie.spriteAnimation.Play(_zombie.attackFront ? "Walk_front" : "Walk_side");
		return true;
	}

	/// <summary>
	/// The centre of the zombie's footprint when its bottom-left cell is (row, col).
	/// </summary>
	private Vector2 CellPosition(int row, int col)
	{
		return MapData.IJToXY(row, col) + new Vector2((_zombie.sizeX - 1) * MapData.size.x / 2f, (_zombie.sizeY - 1) * MapData.size.y / 2f);
	}

	private void Arrive()
	{
		_path = null;
		if (isAttackObstacle && !targetAlive)
		{
			return;
		}
		_attacking = true;
		if (!_attackHooked)
		{
			_attackHooked = true;
			_zombie.LoopAttack();
		}
		_zombie.spriteAnimation.Play(_zombie.attackFront ? "Attack_front" : "Attack_side");
	}

	private void StopAttack()
	{
		_attacking = false;
		_path = null;
		isAttackObstacle = false;
		targetObstacle = null;
	}

	/// <summary>
	/// One blow, at the middle of the attack animation.
	/// </summary>
	private void HitTarget()
	{
		if (!_attacking)
		{
			return;
		}
		if (!isAttackObstacle)
		{
			Hero.GetHurt(_zombie.damage);
			return;
		}
		if (!targetAlive)
		{
			StopAttack();
			return;
		}
		targetObstacle.GetHurt(_zombie.damage);
		if (targetObstacle.life <= 0)
		{
			MapData.instance.DestoryObstacle(targetObstacle);
			StopAttack();
		}
	}
}
