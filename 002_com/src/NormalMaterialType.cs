/// <summary>
/// The kind of a normal material, by the region it drops in (the hundreds digit of its id, as in
/// MaterialManager.GetNormalMaterialDes).
/// </summary>
public enum NormalMaterialType
{
	USA,
	Russia,
	Asia,
	Europe
}
