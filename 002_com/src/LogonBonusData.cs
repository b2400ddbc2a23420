/// <summary>
/// One row of the login bonus table (Data/DataSettings/LoginBonus): the reward id, its amount and,
/// for guns, its quality. The row id and the name column are not kept.
/// </summary>
public struct LogonBonusData
{
	public int bonusId;
	public int amount;
	public int quality;

	public LogonBonusData(int id, int bonusId, int amount, int quality, string name)
	{
		this.bonusId = bonusId;
		this.amount = amount;
		this.quality = quality;
	}
}
