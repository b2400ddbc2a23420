/// <summary>
/// Series numbers passed to MissionUIControler.SelectMissionBySeries, so they are plain ints.
/// </summary>
public static class TaskSeries
{
	public const int Halloween = 1;
}
