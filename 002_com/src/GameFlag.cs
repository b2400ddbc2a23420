/// <summary>
/// Flags of the battle in progress.
/// </summary>
public static class GameFlag
{
	public static bool hasStart = false;
	public static bool isGameOver = false;
	public static bool gameFailed = false;
	public static bool duringRevive = false;
	public static bool hasRevivedByShare = false;
	public static bool bossHadFirstAttack = false;
	/// <summary>
	/// How often the starter pack offer was shown since the app started.
	/// </summary>
	public static int startPackOpenTimes = 0;

	/// <summary>
	/// The base is lost once the hero has no life left.
	/// </summary>
	public static bool GameOverByLife()
	{
		return Hero.life <= 0;
	}

	/// <summary>
	/// The battle is won once every planned zombie has been spawned and none is left alive, and
	/// the task's reward wave, if it has one, is over.
	/// </summary>
	public static bool GameOverByNum()
	{
		ZombieSystemManager manager = ZombieSystemManager.instance;
		return manager.totalNumOfZombie > 0 && manager.currentNumOfZombie >= manager.totalNumOfZombie && manager.zombieList.Count == 0
			&& (!GameGlobal.IsTaskHasBonusWave() || manager.rewardWaveEnd);
	}
}
