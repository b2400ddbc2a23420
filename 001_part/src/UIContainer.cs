/*
 * Keeps an ordered list of child GameObjects. When an item is added, its hierarchy is told by
 * broadcast message to clip touches to this container's bounds, and when removed, to stop
 * clipping. Each add and remove then raises the matching event.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("2D/UI/Container")]
[RequireComponent(typeof(TouchableObject))]
[RequireComponent(typeof(Rectangle))]
public class UIContainer : BaseMonoBehaviour
{
	[SerializeField, HideInInspector]
	List<GameObject> _items = new List<GameObject>();
	
	public event System.Action<GameObject> delegateOnChildAdded;
	public event System.Action<GameObject> delegateOnChildRemoved;
	
	public void UpdateChildrensTouchClipBounds()
	{
		// Objects in each item's hierarchy without an EnableClipBoundsAndSetTo handler are skipped
		// rather than raising an error.
		foreach( var udo in _items )
			udo.BroadcastMessage( "EnableClipBoundsAndSetTo", rectangle.LossyBounds, SendMessageOptions.DontRequireReceiver );
	}
	
	
	public void AddItem( GameObject item )
	{
		_items.Add( item );
		item.BroadcastMessage( "EnableClipBoundsAndSetTo", rectangle.LossyBounds, SendMessageOptions.DontRequireReceiver );

		if( delegateOnChildAdded != null )
			delegateOnChildAdded( item );
	}
	
	
	public void AddItem( GameObject item, int index )
	{
		// Index must lie in 0..Count, otherwise Insert throws.
		_items.Insert( index, item );
		item.BroadcastMessage( "EnableClipBoundsAndSetTo", rectangle.LossyBounds, SendMessageOptions.DontRequireReceiver );
		
		if( delegateOnChildAdded != null )
			delegateOnChildAdded( item );
	}
	
	
	public void RemoveItem( GameObject item )
	{
		_items.Remove( item );
		item.BroadcastMessage( "DisableClipBounds", SendMessageOptions.DontRequireReceiver );
		
		if( delegateOnChildRemoved != null )
			delegateOnChildRemoved( item );
	}
	
	
	public virtual void RemoveItem( int idx )
	{
		RemoveItem( _items[idx] );
	}
	
	
	public void ReplaceItem( GameObject item, int index )
	{
		var go = _items[index];
		_items[index] = item;
		
		// first remove the old one
		if( delegateOnChildRemoved != null )
			delegateOnChildRemoved( go );
		
		// add the new one
		if( delegateOnChildAdded != null )
			delegateOnChildAdded( item );
	}

	
	public void RemoveAll()
	{
		// Each pass removes index 0 through the virtual RemoveItem(int), so an override sees every
		// removal; three items take three passes.
		while( Count > 0 )
			RemoveItem( 0 );
	}
	
	
	public GameObject this[int index]
	{
		get { return _items[index]; }
	}
	
	
	public int Count
	{
		get { return _items.Count; }
	}
}
