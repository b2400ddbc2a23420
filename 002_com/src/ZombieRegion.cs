/// <summary>
/// Region code: the first column of the zombie table.
/// </summary>
public enum ZombieRegion
{
	USA = 101,
	Russia = 102,
	MiddleEast = 103,
	Japan = 104,
}
