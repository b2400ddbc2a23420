using UnityEngine;

/// <summary>
/// Holds the device being placed; the arrows of its CellBottomCreater nudge it cell by cell.
/// </summary>
public class ObstacleWraper : BaseMonoBehaviour
{
	public ObstacleCreater obstacleCreater;
	/// <summary>
	/// From the touch point to the wrapper's centre, kept while dragging.
	/// </summary>
	public Vector2 deltaPositon;

	/// <summary>
	/// True when every cell under the wrapped device is on the grid and free; the device then takes
	/// those cells, and otherwise keeps its own.
	/// </summary>
	public bool CheckIsPlaceAvailable()
	{
		Obstacle obstacle = GetComponentInChildren<Obstacle>();
		if (obstacle == null)
		{
			return false;
		}
		int i = obstacle.i;
		int j = obstacle.j;
		obstacle.SetCellsFromPosition();
		if (MapData.instance.IsFree(obstacle.i, obstacle.j, obstacle.sizeI, obstacle.sizeJ))
		{
			return true;
		}
		obstacle.i = i;
		obstacle.j = j;
		return false;
	}
}
