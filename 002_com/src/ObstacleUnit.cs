using UnityEngine;

/// <summary>
/// Something standing on the battle grid: its bottom-left cell (row i, column j) and its size in
/// rows (sizeI) and columns (sizeJ).
/// </summary>
public class ObstacleUnit : BaseMonoBehaviour
{
	public int i;
	public int j;
	public int sizeI = 1;
	public int sizeJ = 1;

	/// <summary>
	/// Puts the unit on the cells under its position, which is the centre of its footprint.
	/// </summary>
	public void SetCellsFromPosition()
	{
		Vector2 corner = Position - new Vector2((sizeJ - 1) * MapData.size.x / 2f, (sizeI - 1) * MapData.size.y / 2f);
		Vector2 ij = MapData.XYToIJ(corner);
		i = (int)ij.x;
		j = (int)ij.y;
	}
}
