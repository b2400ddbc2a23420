using UnityEngine;

/// <summary>
/// Shows a TextureRegion on the RectMesh of its object. Drawing is not done here; the state is kept.
/// </summary>
[AddComponentMenu("2D/Sprite")]
[RequireComponent(typeof(RectMesh))]
public class Sprite : BaseMonoBehaviour
{
	[SerializeField]
	TextureRegion _imageRegion;
	
	RectMesh _meshWrapper;
	
	public TextureRegion imageRegion
	{
		get { return _imageRegion; }
	}
	
	
	public RectMesh meshWrapper
	{
		get
		{
			if( _meshWrapper == null )
				_meshWrapper = GetComponent<RectMesh>();
			return _meshWrapper;
		}
	}
	
	
	/// <summary>
	/// The shader it is drawn with.
	/// </summary>
	public Shader shader { get; internal set; }
	
	
	public static Sprite CreateSprite( TextureRegion region )
	{
		var go = new GameObject( region == null ? "Sprite" : region.name, typeof(RectMesh), typeof(Sprite) );
		var sprite = go.GetComponent<Sprite>();
		sprite.SetImageRegion( region );
		return sprite;
	}
	
	
	/// <summary>
	/// Shows the region at its own size, with its first shader.
	/// </summary>
	public void SetImageRegion( TextureRegion region )
	{
		_imageRegion = region;
		if( region == null )
			return;
		meshWrapper.OrginalSize = new Vector2( region.width, region.height );
		ChangeShaderTo( 0 );
	}
	
	
	/// <summary>
	/// Draws with the region's shader at that index.
	/// </summary>
	public void ChangeShaderTo( int index )
	{
		if( _imageRegion != null && index < _imageRegion.shaders.Length )
			shader = _imageRegion.shaders[index];
	}
}
