using UnityEngine;

/// <summary>
/// A plain coloured rectangle on a RectMesh; its size is also the size of the Rectangle, when there
/// is one.
/// </summary>
[AddComponentMenu("2D/RGBA Rectangle")]
[RequireComponent(typeof(RectMesh))]
public class RGBARectangle : BaseMonoBehaviour
{
	RectMesh _meshWrapper;
	
	public RectMesh meshWrapper
	{
		get
		{
			if( _meshWrapper == null )
				_meshWrapper = GetComponent<RectMesh>();
			return _meshWrapper;
		}
	}
	
	
	public void SetSize( float width, float height )
	{
		meshWrapper.OrginalSize = new Vector2( width, height );
		if( rectangle != null )
			rectangle.Size = new Vector2( width, height );
	}
}
