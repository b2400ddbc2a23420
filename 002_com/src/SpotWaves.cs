using System.Collections.Generic;

/// <summary>
/// The wave groups of one spot, copied from the map's refresh data for this battle.
/// </summary>
public class SpotWaves
{
	public List<ZombieGroup> waves = new List<ZombieGroup>();
}
