/// <summary>
/// Three gift kinds tied to zombies: box, gold and Soul.
/// </summary>
public enum ZombieGiftType
{
	box,
	gold,
	Soul,
}
