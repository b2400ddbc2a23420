using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A walk over the grid: the cells (x row, y column) from the start to the goal, both included.
/// </summary>
public class AStarPath
{
	public List<Vector2> nodes = new List<Vector2>();

	public int Count
	{
		get { return nodes.Count; }
	}

	public Vector2 this[int index]
	{
		get { return nodes[index]; }
	}
}
