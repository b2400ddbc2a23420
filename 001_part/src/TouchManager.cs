using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Reads the engine's touches each frame and hands them to the TouchableObjects under them. Made on
/// demand by the first TouchableObject that is enabled, and kept across scene loads.
/// </summary>
public class TouchManager : SingletonMonoBehaviour<TouchManager>
{
	class TrackedTouch
	{
		public TouchWrapper touch;
		public List<TouchableObject> receivers = new List<TouchableObject>();
	}
	
	static readonly List<TouchableObject> _touchables = new List<TouchableObject>();
	static bool _allTouchAble = true;
	static bool _moveEventEnable = true;
	
	readonly Dictionary<int, TrackedTouch> _tracked = new Dictionary<int, TrackedTouch>();
	
	
	protected override void Awake()
	{
		base.Awake();
		DontDestroyOnLoad( gameObject );
	}
	
	
	internal static void Register( TouchableObject touchable )
	{
		if( !_touchables.Contains( touchable ) )
			_touchables.Add( touchable );
		// Touches are read by the manager, so there has to be one.
		TouchManager manager = instance;
	}
	
	
	internal static void Unregister( TouchableObject touchable )
	{
		_touchables.Remove( touchable );
	}
	
	
	/// <summary>
	/// Off: no touch reaches any TouchableObject, and touches in progress are dropped.
	/// </summary>
	public static void SetAllTouchAble( bool touchAble )
	{
		_allTouchAble = touchAble;
		if( !touchAble )
			instance._tracked.Clear();
	}
	
	
	/// <summary>
	/// Off: downs, ups and clicks still arrive, moves don't.
	/// </summary>
	public static void SetMoveEventEnable( bool enable )
	{
		_moveEventEnable = enable;
	}
	
	
	void Update()
	{
		if( !_allTouchAble )
			return;
		
		var seen = new List<int>();
		for( int i = 0; i < Input.touchCount; i++ )
		{
			Touch t = Input.GetTouch( i );
			seen.Add( t.fingerId );
			Vector2 point = TouchWrapper.ScreenToWorld( t.position );
			TrackedTouch tracked;
			_tracked.TryGetValue( t.fingerId, out tracked );
			
			if( t.phase == TouchPhase.Began )
			{
				if( tracked != null )
					Release( tracked, false );
				Press( t.fingerId, point );
			}
			else if( tracked == null )
			{
				continue;
			}
			else if( t.phase == TouchPhase.Moved || t.phase == TouchPhase.Stationary )
			{
				tracked.touch.MoveTo( point );
				if( _moveEventEnable && tracked.touch.deltaPosition != Vector2.zero )
				{
					foreach( var receiver in tracked.receivers.ToArray() )
						if( receiver != null )
							receiver.OnTouchMove( tracked.touch );
				}
			}
			else
			{
				tracked.touch.MoveTo( point );
				Release( tracked, t.phase == TouchPhase.Ended );
			}
		}
		
		// A finger that vanished without an end counts as cancelled.
		foreach( var id in new List<int>( _tracked.Keys ) )
			if( !seen.Contains( id ) )
				Release( _tracked[id], false );
	}
	
	
	/// <summary>
	/// The touchables under the point get the down, nearest to the camera first (smallest world z;
	/// equal z: the one enabled last first), until one's down handler keeps the touch.
	/// </summary>
	void Press( int fingerId, Vector2 point )
	{
		var tracked = new TrackedTouch();
		tracked.touch = new TouchWrapper( fingerId, point );
		_tracked[fingerId] = tracked;
		
		_touchables.RemoveAll( x => x == null );
		var hits = new List<TouchableObject>();
		for( int i = _touchables.Count - 1; i >= 0; i-- )
			if( _touchables[i].CanTouch && _touchables[i].HitTest( point ) )
				hits.Add( _touchables[i] );
		// List.Sort isn't stable; the index keeps equal z in the order above.
		var order = new Dictionary<TouchableObject, int>();
		for( int i = 0; i < hits.Count; i++ )
			order[hits[i]] = i;
		hits.Sort( ( a, b ) => {
			int c = a.transform.position.z.CompareTo( b.transform.position.z );
			return c != 0 ? c : order[a].CompareTo( order[b] );
		} );
		
		foreach( var hit in hits )
		{
			tracked.receivers.Add( hit );
			if( hit.OnTouchDown( tracked.touch ) )
				break;
		}
	}
	
	
	void Release( TrackedTouch tracked, bool ended )
	{
		_tracked.Remove( tracked.touch.fingerId );
		foreach( var receiver in tracked.receivers )
		{
			if( receiver == null )
				continue;
			receiver.OnTouchUp( tracked.touch );
			if( ended && receiver != null && receiver.CanTouch && receiver.HitTest( tracked.touch.position ) )
				receiver.OnTouchClick( tracked.touch );
		}
	}
}
