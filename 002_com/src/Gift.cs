/// <summary>
/// A drop a zombie may carry.
/// </summary>
public class Gift
{
	public ZombieGiftType type;
	public int amount;
}
