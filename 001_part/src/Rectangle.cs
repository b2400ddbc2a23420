using UnityEngine;

/// <summary>
/// The size and hit box of a 2D UI object, centred on its transform.
/// </summary>
[AddComponentMenu("2D/UI/Rectangle")]
public class Rectangle : BaseMonoBehaviour
{
	[SerializeField]
	Vector2 _size;
	
	/// <summary>
	/// Unscaled width and height.
	/// </summary>
	public Vector2 Size
	{
		get { return _size; }
		set { _size = value; }
	}
	
	
	/// <summary>
	/// The rectangle in world space: centred on the world position, sized by the world scale
	/// (rotation is ignored).
	/// </summary>
	public Rect LossyBounds
	{
		get
		{
			Vector3 scale = transform.lossyScale;
			float w = Mathf.Abs( _size.x * scale.x );
			float h = Mathf.Abs( _size.y * scale.y );
			Vector3 p = transform.position;
			return new Rect( p.x - w / 2, p.y - h / 2, w, h );
		}
	}
	
	
	public bool Contains( Vector2 point )
	{
		Rect r = LossyBounds;
		return point.x >= r.xMin && point.x <= r.xMax && point.y >= r.yMin && point.y <= r.yMax;
	}
}
