/// <summary>
/// What dealt a hit to a zombie; only a kill by the hero's guns (Tower) counts for the combo.
/// </summary>
public enum HurtSource
{
	Others,
	Gun,
	Tower
}
