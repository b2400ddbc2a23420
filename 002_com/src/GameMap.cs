/// <summary>
/// The battle's map: the grid and the zombie spots on its edges.
/// </summary>
public class GameMap
{
	public MapData mapData;
	public ZombieSpotInfo[] spots;
}
