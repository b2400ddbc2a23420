using UnityEngine;

/// <summary>
/// A text field. A tap on it opens the device's keyboard over its text; what is typed there becomes
/// its text. The cursor state is kept for the page.
/// </summary>
[AddComponentMenu("2D/UI/Text Input")]
[RequireComponent(typeof(TouchableObject))]
public class UITextInput : BaseMonoBehaviour
{
	[SerializeField]
	string _text = "";
	
	public bool isCursoVisiable = true;
	
	TouchScreenKeyboard _keyboard;
	
	public string text
	{
		get { return _text; }
		set { _text = value ?? ""; }
	}
	
	
	void Awake()
	{
		touchableObject.SetClickEvent( touch => _keyboard = TouchScreenKeyboard.Open( _text ) );
	}
	
	
	void Update()
	{
		if( _keyboard != null )
		{
			text = _keyboard.text;
			if( _keyboard.done )
				_keyboard = null;
		}
	}
}
