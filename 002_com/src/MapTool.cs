/// <summary>
/// Builds the battle map from the grid and the spot table that ZombieSystemManager fills.
/// </summary>
public static class MapTool
{
	/// <summary>
	/// Cells (row, column) in front of the base wall, on the bottom row, that zombies walk to when
	/// no structure is left to attack. The middle (column 15) is the hero's own place, too near
	/// for his bullets.
	/// </summary>
	public static readonly int[,] WALL_POINT_GRID = new int[,]
	{
		{0, 3}, {0, 7}, {0, 11}, {0, 19}, {0, 23}, {0, 27}
	};

	/// <summary>
	/// spotInfo has one row per spot: direction, type, x offset, y offset, row and column.
	/// </summary>
	public static GameMap InitGameMap(MapData map, int[,] spotInfo)
	{
		GameMap gameMap = new GameMap();
		gameMap.mapData = map;
		gameMap.spots = new ZombieSpotInfo[spotInfo.GetLength(0)];
		for (int i = 0; i < gameMap.spots.Length; i++)
		{
			ZombieSpotInfo spot = new ZombieSpotInfo();
			spot.zombieDirection = spotInfo[i, 0];
			spot.type = spotInfo[i, 1];
			spot.offSetX = spotInfo[i, 2];
			spot.offSetY = spotInfo[i, 3];
			spot.rowNum = spotInfo[i, 4];
			spot.colNum = spotInfo[i, 5];
			spot.index = i;
			gameMap.spots[i] = spot;
		}
		return gameMap;
	}
}
