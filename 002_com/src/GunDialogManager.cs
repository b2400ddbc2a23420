/// <summary>
/// Flags for the gun dialog: the category it opens on and the tutorial it is in.
/// </summary>
public class GunDialogManager
{
	public static GunCategory defaultCategory;

	public static bool inTutorial = false;

	public static bool inSaleTutorial = false;

	/// <summary>
	/// Set when a reward added a gun, so the dialog reloads its list.
	/// </summary>
	public static bool needRefresh = false;
}
