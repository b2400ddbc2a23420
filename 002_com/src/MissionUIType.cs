/// <summary>
/// Two values; WorldMap is 0, so it is the default of any unset field.
/// </summary>
public enum MissionUIType
{
	WorldMap,
	KeyTasksMap
}
