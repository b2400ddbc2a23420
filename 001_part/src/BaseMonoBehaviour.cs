using UnityEngine;

/// <summary>
/// Base of the 2D UI scripts: cached access to the framework components on the same object and a
/// 2D position that leaves z alone.
/// </summary>
public class BaseMonoBehaviour : MonoBehaviour
{
	Sprite _sprite;
	TouchableObject _touchableObject;
	Rectangle _rectangle;
	
	public Sprite sprite
	{
		get
		{
			if( _sprite == null )
				_sprite = GetComponent<Sprite>();
			return _sprite;
		}
	}
	
	
	public TouchableObject touchableObject
	{
		get
		{
			if( _touchableObject == null )
				_touchableObject = GetComponent<TouchableObject>();
			return _touchableObject;
		}
	}
	
	
	public Rectangle rectangle
	{
		get
		{
			if( _rectangle == null )
				_rectangle = GetComponent<Rectangle>();
			return _rectangle;
		}
	}
	
	
	/// <summary>
	/// World x and y; setting it keeps the world z.
	/// </summary>
	public Vector2 Position
	{
		get { return transform.position; }
		set { transform.position = new Vector3( value.x, value.y, transform.position.z ); }
	}
	
	
	/// <summary>
	/// Local x and y; setting it keeps the local z.
	/// </summary>
	public Vector2 LocalPosition
	{
		get { return transform.localPosition; }
		set { transform.localPosition = new Vector3( value.x, value.y, transform.localPosition.z ); }
	}
}
