using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A* over the map's cells with steps to the four neighbours. A walker of sizeX columns and sizeY
/// rows stands on the cell of its bottom-left corner and needs all the cells it covers free; the
/// start cell is allowed as it is, since walkers come in from the edge.
/// </summary>
public class AStar
{
	private MapData _map;
	private int _rows;
	private int _cols;

	private static readonly int[] DR = { 1, -1, 0, 0 };
	private static readonly int[] DC = { 0, 0, 1, -1 };

	public AStar(MapData map, int rows, int cols)
	{
		_map = map;
		_rows = rows;
		_cols = cols;
	}

	public static bool isWalkNode(int cell)
	{
		return cell == 0;
	}

	private bool CanStand(int row, int col, int sizeX, int sizeY)
	{
		for (int r = row; r < row + sizeY; r++)
		{
			for (int c = col; c < col + sizeX; c++)
			{
				if (r < 0 || r >= _rows || c < 0 || c >= _cols || !isWalkNode(_map.cells[r, c]))
				{
					return false;
				}
			}
		}
		return true;
	}

	/// <summary>
	/// The shortest path, or null when the goal can't be stood on or reached.
	/// </summary>
	public AStarPath GetPathBetween(int startRow, int startCol, int endRow, int endCol, int sizeX, int sizeY)
	{
		if (!CanStand(endRow, endCol, sizeX, sizeY))
		{
			return null;
		}
		int start = startRow * _cols + startCol;
		int goal = endRow * _cols + endCol;
		Dictionary<int, int> from = new Dictionary<int, int>();
		Dictionary<int, int> cost = new Dictionary<int, int>();
		List<int> open = new List<int>();
		cost[start] = 0;
		from[start] = start;
		open.Add(start);
		while (open.Count > 0)
		{
			int best = 0;
			int bestScore = int.MaxValue;
			for (int k = 0; k < open.Count; k++)
			{
				int score = cost[open[k]] + Distance(open[k], goal);
				if (score < bestScore)
				{
					bestScore = score;
					best = k;
				}
			}
			int current = open[best];
			open.RemoveAt(best);
			if (current == goal)
			{
				return MakePath(from, start, goal);
			}
			int row = current / _cols;
			int col = current % _cols;
			for (int d = 0; d < 4; d++)
			{
				int r = row + DR[d];
				int c = col + DC[d];
				if (!CanStand(r, c, sizeX, sizeY))
				{
					continue;
				}
				int next = r * _cols + c;
				int nextCost = cost[current] + 1;
				int known;
				if (!cost.TryGetValue(next, out known) || nextCost < known)
				{
					cost[next] = nextCost;
					from[next] = current;
					if (!open.Contains(next))
					{
						open.Add(next);
					}
				}
			}
		}
		return null;
	}

	private int Distance(int a, int b)
	{
		return Mathf.Abs(a / _cols - b / _cols) + Mathf.Abs(a % _cols - b % _cols);
	}

	private AStarPath MakePath(Dictionary<int, int> from, int start, int goal)
	{
		AStarPath path = new AStarPath();
		for (int node = goal; ; node = from[node])
		{
			path.nodes.Insert(0, new Vector2(node / _cols, node % _cols));
			if (node == start)
			{
				break;
			}
		}
		return path;
	}
}
