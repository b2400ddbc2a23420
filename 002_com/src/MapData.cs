using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The battle grid: 15 rows of 31 cells of 28x32, row 0 at the bottom (y -240) and column 0 at the
/// left. A cell holds 0 when free and 1 when a structure stands on it. The cells go on up to the
/// map editor's 19 rows, above the screen where the zombies come in; structures stand on the 15.
/// </summary>
public class MapData
{
	public const int ROWS = 15;
	public const int COLS = 31;
	public static Vector2 size = new Vector2(28, 32);
	public static float scale = 1f;
	private static readonly Vector2 _origin = new Vector2(-COLS * 28 / 2f, -240);

	private static MapData _instance;

	public static MapData instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new MapData();
			}
			return _instance;
		}
	}

	public int[,] cells = new int[19, COLS];
	public List<Obstacle> obstacles = new List<Obstacle>();

	public List<Obstacle> GetObstacles()
	{
		return obstacles;
	}

	/// <summary>
	/// (row, column) of the cell holding the point; points off the grid give numbers outside it.
	/// </summary>
	public static Vector2 XYToIJ(Vector2 position)
	{
		return new Vector2(Mathf.Floor((position.y - _origin.y) / size.y), Mathf.Floor((position.x - _origin.x) / size.x));
	}

	/// <summary>
	/// The centre of a cell.
	/// </summary>
	public static Vector2 IJToXY(int row, int col)
	{
		return new Vector2(_origin.x + (col + 0.5f) * size.x, _origin.y + (row + 0.5f) * size.y);
	}

	public void AddObstacle(Obstacle obstacle)
	{
		if (!obstacles.Contains(obstacle))
		{
			obstacles.Add(obstacle);
			MarkCells(obstacle, 1);
		}
	}

	/// <summary>
	/// Frees the cells of a structure that left the map (destroyed with its scene).
	/// </summary>
	public void RemoveObstacle(Obstacle obstacle)
	{
		if (obstacles.Remove(obstacle))
		{
			MarkCells(obstacle, 0);
		}
	}

	/// <summary>
	/// Takes a structure off the map, tells its listeners and destroys it.
	/// </summary>
	public void DestoryObstacle(Obstacle obstacle)
	{
		if (!obstacles.Contains(obstacle))
		{
			return;
		}
		RemoveObstacle(obstacle);
		if (obstacle.delegateOnDestroy != null) obstacle.delegateOnDestroy();
		Object.Destroy(obstacle.gameObject);
	}

	/// <summary>
	/// True when the cells of a sizeI x sizeJ footprint at (i, j) are on the grid and free.
	/// </summary>
	public bool IsFree(int i, int j, int sizeI, int sizeJ)
	{
		for (int r = i; r < i + sizeI; r++)
		{
			for (int c = j; c < j + sizeJ; c++)
			{
				if (r < 0 || r >= ROWS || c < 0 || c >= COLS || !AStar.isWalkNode(cells[r, c]))
				{
					return false;
				}
			}
		}
		return true;
	}

	private void MarkCells(Obstacle obstacle, int value)
	{
		for (int r = Mathf.Max(obstacle.i, 0); r < Mathf.Min(obstacle.i + obstacle.sizeI, ROWS); r++)
		{
			for (int c = Mathf.Max(obstacle.j, 0); c < Mathf.Min(obstacle.j + obstacle.sizeJ, COLS); c++)
			{
				cells[r, c] = value;
			}
		}
	}
}
