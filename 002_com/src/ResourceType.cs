/// <summary>
/// The downloadable asset packs, in the order of DynamicResources' module indexes.
/// </summary>
public enum ResourceType
{
	USA,
	Russia,
	Halloween
}
