/// <summary>
/// Five building kinds, numbered 0 to 4 in declared order.
/// </summary>
public enum BuildingType
{
	Airfield,
	Laboratory,
	Ordnance,
	Gacha,
	Shop
}
