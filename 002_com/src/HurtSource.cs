/// <summary>
/// What dealt a hit; only Tower kills count for the combo.
/// </summary>
public enum HurtSource
{
	Others,
	Gun,
	Tower,
}
