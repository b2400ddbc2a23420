using System.Collections.Generic;

/// <summary>
/// One row of the zombie table.
/// </summary>
public class ZombieProperty
{
	public ZombieType type;
	public ZombieRegion region;
	public int index;
	public int life;
	public int damage;
	public float speed;
	public float frameRate;
	public int armorType;
	public List<Gift> gifts = new List<Gift>();
}
