/// <summary>
/// Offers exactly two values, LandScape and Portrait, to choose between.
/// </summary>
public enum GradientDirection {
	LandScape,
	Portrait
}
