/// <summary>
/// The player titles, in the row order of ConstantData's title tables; None means no title.
/// </summary>
public enum TitleType
{
	Soldier,
	Mechanic,
	Researcher,
	Doctor,
	None
}
