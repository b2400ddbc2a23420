using UnityEngine;

/// <summary>
/// One finger's touch in world coordinates, passed to the touch handlers from down to up.
/// </summary>
public class TouchWrapper
{
	public int fingerId;
	
	/// <summary>
	/// Where the touch went down.
	/// </summary>
	public Vector2 downPosition;
	
	public Vector2 position;
	
	/// <summary>
	/// The move since the previous frame.
	/// </summary>
	public Vector2 deltaPosition;
	
	public TouchWrapper( int fingerId, Vector2 position )
	{
		this.fingerId = fingerId;
		downPosition = position;
		this.position = position;
	}
	
	
	internal void MoveTo( Vector2 newPosition )
	{
		deltaPosition = newPosition - position;
		position = newPosition;
	}
	
	
	/// <summary>
	/// The world position of the engine's touch at that index this frame; with no such touch (the
	/// finger has lifted), a point below the whole screen.
	/// </summary>
	public static Vector2 GetTouchPositionByIndex( int index )
	{
		if( index >= Input.touchCount )
			return new Vector2( 0, float.NegativeInfinity );
		return ScreenToWorld( Input.GetTouch( index ).position );
	}
	
	
	internal static Vector2 ScreenToWorld( Vector2 screenPoint )
	{
		return Camera2D.instance.camera.ScreenToWorldPoint( new Vector3( screenPoint.x, screenPoint.y, 0 ) );
	}
}
