/// <summary>
/// Shaders that ShaderAssetManager knows by name.
/// </summary>
public enum ShaderName
{
	GreyScale,
	UnlitTransparentVertexColor
}
