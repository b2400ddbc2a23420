/// <summary>
/// Endless missions: a spot's played group goes back to the end of its queue, and every group
/// played makes the zombies made afterwards 10% stronger.
/// </summary>
public static class ZombieEndlessMode
{
	public const float STEP = 0.1f;

	/// <summary>
	/// Added to 1 as the factor of the zombies' stats (Zombie.ChangeProperty).
	/// </summary>
	public static float waveCorrectedvalue;

	public static void Reset()
	{
		waveCorrectedvalue = 0;
	}

	public static void AddGroup(SpotWaves waves)
	{
		waves.waves.Add(waves.waves[0]);
		waveCorrectedvalue += STEP;
	}
}
