using UnityEngine;

/// <summary>
/// A text field. The keyboard is the player's; here the text and the cursor state are kept.
/// </summary>
[AddComponentMenu("2D/UI/Text Input")]
public class UITextInput : BaseMonoBehaviour
{
	[SerializeField]
	string _text = "";
	
	public bool isCursoVisiable = true;
	
	public string text
	{
		get { return _text; }
		set { _text = value ?? ""; }
	}
}
