using System;
using UnityEngine;

/// <summary>
/// Receives touches inside its Rectangle from TouchManager. The down handler's answer decides
/// whether the touch also goes on to the objects behind: true keeps it here, false (and every
/// handler that returns nothing, and no handler at all) passes it on. Every object that got the down
/// gets the moves and the up of that touch, and a click when the touch comes up inside it.
/// </summary>
[AddComponentMenu("2D/UI/Touchable Object")]
[RequireComponent(typeof(Rectangle))]
public class TouchableObject : BaseMonoBehaviour
{
	public bool isTouchAble = true;
	
	Func<TouchWrapper, bool> _downEvent;
	Action<TouchWrapper> _moveEvent;
	Action<TouchWrapper> _upEvent;
	Action<TouchWrapper> _clickEvent;
	
	bool _clipEnabled;
	Rect _clipBounds;
	
	// BaseButton listens here, so its handlers and the ones set below don't replace each other.
	internal event Action<TouchWrapper> delegateOnDown;
	internal event Action<TouchWrapper> delegateOnUp;
	
	void OnEnable()
	{
		TouchManager.Register( this );
	}
	
	
	void OnDisable()
	{
		TouchManager.Unregister( this );
	}
	
	
	public void SetDownEvent( Func<TouchWrapper, bool> handler )
	{
		_downEvent = handler;
	}
	
	
	public void SetDownEvent( Func<bool> handler )
	{
		_downEvent = handler == null ? null : (Func<TouchWrapper, bool>)( w => handler() );
	}
	
	
	public void SetDownEvent( Action handler )
	{
		_downEvent = handler == null ? null : (Func<TouchWrapper, bool>)( w => { handler(); return false; } );
	}
	
	
	public void SetDownEvent( Action<TouchWrapper> handler )
	{
		_downEvent = handler == null ? null : (Func<TouchWrapper, bool>)( w => { handler( w ); return false; } );
	}
	
	
	public void SetMoveEvent( Action<TouchWrapper> handler )
	{
		_moveEvent = handler;
	}
	
	
	public void SetUpEvent( Action handler )
	{
		_upEvent = handler == null ? null : (Action<TouchWrapper>)( w => handler() );
	}
	
	
	public void SetUpEvent( Action<TouchWrapper> handler )
	{
		_upEvent = handler;
	}
	
	
	/// <summary>
	/// The form without an argument is TouchableObjectExtensions.SetClickEvent, so that a
	/// parameterless `delegate { }` binds here unambiguously.
	/// </summary>
	public void SetClickEvent( Action<TouchWrapper> handler )
	{
		_clickEvent = handler;
	}
	
	
	/// <summary>
	/// Sent by UIContainer.AddItem: touches outside these world bounds miss this object.
	/// </summary>
	public void EnableClipBoundsAndSetTo( Rect bounds )
	{
		_clipEnabled = true;
		_clipBounds = bounds;
	}
	
	
	/// <summary>
	/// Sent by UIContainer.RemoveItem.
	/// </summary>
	public void DisableClipBounds()
	{
		_clipEnabled = false;
	}
	
	
	internal bool CanTouch
	{
		get { return isTouchAble && isActiveAndEnabled; }
	}
	
	
	internal bool HitTest( Vector2 point )
	{
		if( _clipEnabled && !( point.x >= _clipBounds.xMin && point.x <= _clipBounds.xMax && point.y >= _clipBounds.yMin && point.y <= _clipBounds.yMax ) )
			return false;
		return rectangle != null && rectangle.Contains( point );
	}
	
	
	/// <summary>
	/// Returns true when the touch stops here.
	/// </summary>
	internal bool OnTouchDown( TouchWrapper touch )
	{
		if( delegateOnDown != null )
			delegateOnDown( touch );
		return _downEvent != null && _downEvent( touch );
	}
	
	
	internal void OnTouchMove( TouchWrapper touch )
	{
		if( _moveEvent != null )
			_moveEvent( touch );
	}
	
	
	internal void OnTouchUp( TouchWrapper touch )
	{
		if( _upEvent != null )
			_upEvent( touch );
		if( delegateOnUp != null )
			delegateOnUp( touch );
	}
	
	
	internal void OnTouchClick( TouchWrapper touch )
	{
		if( _clickEvent != null )
			_clickEvent( touch );
	}
}
