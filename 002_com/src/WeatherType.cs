/// <summary>
/// Four weather kinds: sand fog, white fog, rain and snow.
/// </summary>
public enum WeatherType
{
	FogSand,
	FogWhite,
	Rain,
	Snow,
}
