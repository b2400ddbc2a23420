using UnityEngine;

/// <summary>
/// The quad a 2D object is drawn with. Drawing is not done here; the state is kept.
/// </summary>
[AddComponentMenu("2D/Rect Mesh")]
public class RectMesh : BaseMonoBehaviour
{
	[SerializeField]
	Color _color = Color.white;
	
	[SerializeField]
	Rect _part = new Rect( 0, 0, 1, 1 );
	
	[SerializeField]
	Vector2 _orginalSize;
	
	public Color Color
	{
		get { return _color; }
		set { _color = value; }
	}
	
	
	/// <summary>
	/// The shown part of the quad, as fractions of the full size (bars shrink its width or height).
	/// </summary>
	public Rect Part
	{
		get { return _part; }
		set { _part = value; }
	}
	
	
	/// <summary>
	/// The full, unscaled size of the quad.
	/// </summary>
	public Vector2 OrginalSize
	{
		get { return _orginalSize; }
		set { _orginalSize = value; }
	}
}
