using UnityEngine;

/// <summary>
/// The text mesh of a NativeTextSprite. Drawing is not done here; the state is kept.
/// </summary>
[AddComponentMenu("2D/Text Mesh")]
public class TextMeshWrapper : BaseMonoBehaviour
{
	[SerializeField]
	string _text = "";
	
	[SerializeField]
	Color _color = Color.white;
	
	/// <summary>
	/// The height of one character in world units; a half of it is the width of a narrow one.
	/// </summary>
	public float fontSize = 24;
	
	/// <summary>
	/// Added to the distance between two lines.
	/// </summary>
	public float lineHeight;
	
	public string text
	{
		get { return _text; }
		set { _text = value ?? ""; }
	}
	
	
	public Color Color
	{
		get { return _color; }
		set { _color = value; }
	}
}
