using System;
using System.Collections.Generic;

namespace Lantevan.Base
{
	/// <summary>
	/// Reuses elements: GetFreeElement hands out a free one (made by the factory when none is free)
	/// and calls WhenBusy on it; FreeElement takes it back and calls WhenFree.
	/// </summary>
	public class Pool<T>
	{
		readonly Func<T> _create;
		readonly List<T> _free = new List<T>();
		readonly List<T> _busy = new List<T>();
		
		public Action<T> WhenFree;
		public Action<T> WhenBusy;
		
		public Pool( Func<T> create )
		{
			_create = create;
		}
		
		
		/// <summary>
		/// The elements handed out and not yet freed.
		/// </summary>
		public List<T> BusyList
		{
			get { return _busy; }
		}
		
		
		public T GetFreeElement()
		{
			T element;
			if( _free.Count > 0 )
			{
				element = _free[_free.Count - 1];
				_free.RemoveAt( _free.Count - 1 );
			}
			else
			{
				element = _create();
			}
			_busy.Add( element );
			if( WhenBusy != null )
				WhenBusy( element );
			return element;
		}
		
		
		/// <summary>
		/// Freeing an element that is already free does nothing.
		/// </summary>
		public void FreeElement( T element )
		{
			if( _free.Contains( element ) )
				return;
			_busy.Remove( element );
			_free.Add( element );
			if( WhenFree != null )
				WhenFree( element );
		}
		
		
		/// <summary>
		/// Makes count more elements ahead of need, free.
		/// </summary>
		public void IncreaseFreeElement( int count )
		{
			for( int i = 0; i < count; i++ )
			{
				T element = _create();
				_free.Add( element );
				if( WhenFree != null )
					WhenFree( element );
			}
		}
	}
}
