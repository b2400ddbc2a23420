using UnityEngine;

/// <summary>
/// A text shown through the TextMeshWrapper of its object.
/// </summary>
[AddComponentMenu("2D/Native Text Sprite")]
[RequireComponent(typeof(TextMeshWrapper))]
public class NativeTextSprite : BaseMonoBehaviour
{
	TextMeshWrapper _textMesh;
	
	public TextMeshWrapper textMesh
	{
		get
		{
			if( _textMesh == null )
				_textMesh = GetComponent<TextMeshWrapper>();
			return _textMesh;
		}
	}
	
	
	public string text
	{
		get { return textMesh.text; }
		set { textMesh.text = value; }
	}
	
	
	/// <summary>
	/// The unscaled width of `length` characters of the text from `start`, plus `extra` narrow
	/// characters. A character below U+0100 is half the font size wide, any other one (CJK) is the
	/// full font size wide.
	/// </summary>
	public float CalculateWidth( int start, int length, int extra )
	{
		string s = text;
		float width = extra * textMesh.fontSize / 2;
		for( int i = start; i < start + length && i < s.Length; i++ )
		{
			if( i < 0 )
				continue;
			width += s[i] < 0x100 ? textMesh.fontSize / 2 : textMesh.fontSize;
		}
		return width;
	}
}
