/// <summary>
/// Three states a task can be in: locked, unlocked or finished.
/// </summary>
public enum TaskState
{
	Locked,
	UnLocked,
	Finished,
}
