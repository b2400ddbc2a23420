using UnityEngine;

/// <summary>
/// An image: a texture with the shaders it can be drawn with (the first is the normal one).
/// </summary>
public class TextureRegion : ScriptableObject
{
	public Texture2D texture;
	public Shader[] shaders = new Shader[0];
	public float width;
	public float height;
	
	/// <summary>
	/// Takes the whole texture.
	/// </summary>
	public void Init( Texture2D texture, params Shader[] shaders )
	{
		this.texture = texture;
		this.shaders = shaders ?? new Shader[0];
		width = texture == null ? 0 : texture.width;
		height = texture == null ? 0 : texture.height;
	}
}
