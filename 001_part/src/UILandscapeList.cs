using UnityEngine;

/// <summary>
/// A horizontal row of the UIContainer's items, each ItemSize wide and centred on its position,
/// seen through the Rectangle of this object. It only moves the items; the controllers
/// (UILandscapeListDefalutController, UILandscapeListFocusedController) decide when and how far.
/// </summary>
[AddComponentMenu("2D/UI/Landscape List")]
[RequireComponent(typeof(UIContainer))]
public class UILandscapeList : BaseMonoBehaviour
{
	public float ItemSize = 100;
	
	UIContainer _container;
	float _tweenDistance;
	float _tweenTime;
	
	public UIContainer container
	{
		get
		{
			if( _container == null )
				_container = GetComponent<UIContainer>();
			return _container;
		}
	}
	
	
	/// <summary>
	/// How far the first item's left edge lies right of the view's left edge: positive when there
	/// is a gap before the first item.
	/// </summary>
	public float LengthOfFirstItemExceedBounds
	{
		get
		{
			if( container.Count == 0 )
				return 0;
			return container[0].transform.position.x - ItemSize / 2 - rectangle.LossyBounds.xMin;
		}
	}
	
	
	/// <summary>
	/// How far the last item's right edge lies right of the view's right edge: negative when there
	/// is a gap after the last item.
	/// </summary>
	public float LengthOfLastItemExceedBounds
	{
		get
		{
			if( container.Count == 0 )
				return 0;
			return container[container.Count - 1].transform.position.x + ItemSize / 2 - rectangle.LossyBounds.xMax;
		}
	}
	
	
	/// <summary>
	/// Whether the items together are at least as wide as the view.
	/// </summary>
	public bool isContentFillViewPort
	{
		get { return ItemSize * container.Count >= rectangle.LossyBounds.width; }
	}
	
	
	/// <summary>
	/// Moves every item by dx in world space.
	/// </summary>
	public void MoveChildren( float dx )
	{
		for( int i = 0; i < container.Count; i++ )
			container[i].transform.position += new Vector3( dx, 0, 0 );
	}
	
	
	/// <summary>
	/// Moves every item by dx evenly over time seconds of game time, in place of a move of this kind
	/// still running.
	/// </summary>
	public void MoveChildrenByItween( float dx, float time )
	{
		_tweenDistance = dx;
		_tweenTime = time;
		if( time <= 0 )
			StepTween( 0 );
	}
	
	
	public GameObject ClosestItemToXInLocal( float x )
	{
		int index = ClosestItemIndexToXInLocal( x );
		return index < 0 ? null : container[index];
	}
	
	
	/// <summary>
	/// The index of the item whose x in this object's space is nearest to x; -1 when empty.
	/// </summary>
	public int ClosestItemIndexToXInLocal( float x )
	{
		int best = -1;
		float bestDistance = 0;
		for( int i = 0; i < container.Count; i++ )
		{
			float d = Mathf.Abs( transform.InverseTransformPoint( container[i].transform.position ).x - x );
			if( best < 0 || d < bestDistance )
			{
				best = i;
				bestDistance = d;
			}
		}
		return best;
	}
	
	
	void StepTween( float dt )
	{
		float step = dt >= _tweenTime ? _tweenDistance : _tweenDistance * dt / _tweenTime;
		_tweenDistance -= step;
		_tweenTime -= dt;
		if( _tweenTime <= 0 )
		{
			_tweenTime = 0;
			_tweenDistance = 0;
		}
		MoveChildren( step );
	}
	
	
	void Update()
	{
		if( _tweenTime > 0 )
			StepTween( Time.deltaTime );
	}
}
