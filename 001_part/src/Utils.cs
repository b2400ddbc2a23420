using UnityEngine;

/// <summary>
/// 2D moves of game objects; z is left as it is.
/// </summary>
public static class Utils
{
	public static void SetPosition( this GameObject obj, Vector2 position )
	{
		obj.transform.position = new Vector3( position.x, position.y, obj.transform.position.z );
	}
	
	
	public static void SetLocalPosition( this GameObject obj, Vector2 position )
	{
		obj.transform.localPosition = new Vector3( position.x, position.y, obj.transform.localPosition.z );
	}
	
	
	/// <summary>
	/// Moves by dx, dy in world space.
	/// </summary>
	public static void Move( this GameObject obj, float dx, float dy )
	{
		obj.transform.position += new Vector3( dx, dy, 0 );
	}
}
