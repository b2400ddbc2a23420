/*
 * Gives a horizontal list drag, fling and edge rebound. Touch down stops any motion. Moves scroll
 * the items by the finger delta, damped when the content is pulled past either edge, and update a
 * smoothed velocity. On release the list snaps back, eases back or coasts, and Update steps the
 * chosen state each frame until it stops, optionally snapping onto an item grid.
 */
using UnityEngine;

[RequireComponent(typeof(UILandscapeList))]
public class UILandscapeListDefalutController : BaseMonoBehaviour {

	private float _movingV = 0;

	private enum Status{
		Stop,UnderControl,AutoMove,BackMove,FixedMove
	}
	
	private Status _status = Status.Stop;

	/// <summary>
	/// Deceleration in units per second squared while coasting.
	/// </summary>
	public int speedAcc = 500;
	
	private UILandscapeList _list;
	public UILandscapeList list{
		get{
			if(_list == null){
				_list = gameObject.GetComponent<UILandscapeList>();
			}
			return _list;
		}
	}

	public UIContainer container{
		get{
			return list.container;
		}
	}

	public event System.Action<TouchWrapper> delegateOnMoveStart;

	private void Awake(){
		InitDownEvent();
		InitMoveEvent();
		InitUpEvent();
	}

	private void InitDownEvent(){
		touchableObject.SetDownEvent(()=>{
			_movingV = 0;
			_status = Status.Stop;
			return false;
		});
	}

	private void InitMoveEvent(){
		touchableObject.SetMoveEvent((wrapper)=>{
			if(_status == Status.Stop){
				// A horizontal drift of more than 5 units from the touch-down point marks the drag
				// as started and fires delegateOnMoveStart once.
				if(Mathf.Abs(wrapper.position.x - wrapper.downPosition.x) > 5){
					_status = Status.UnderControl;
					if(delegateOnMoveStart != null){
						delegateOnMoveStart(wrapper);
					}
				}
			}
			// Averaging with the previous value smooths the velocity: starting from 0, deltas of
			// 10 and then 20 give 5 and then 12.5.
			_movingV = (_movingV + wrapper.deltaPosition.x)/2;

			if(list.LengthOfFirstItemExceedBounds <= 0 && list.LengthOfLastItemExceedBounds >= 0){
				list.MoveChildren(wrapper.deltaPosition.x);
			}
			else {
				if(list.LengthOfFirstItemExceedBounds > 0){
					// Overscroll damping: 40 units past the first edge divides the move by 2 +
					// 40/20 = 4.
					list.MoveChildren(wrapper.deltaPosition.x / (2 + Mathf.Abs(list.LengthOfFirstItemExceedBounds)/20));
				}
	
				if(list.LengthOfLastItemExceedBounds < 0){
					list.MoveChildren(wrapper.deltaPosition.x/ (2 + Mathf.Abs(list.LengthOfLastItemExceedBounds)/20));
				}
			}
		});
	}

	private void InitUpEvent(){
		touchableObject.SetUpEvent(()=>{
			if(list.LengthOfFirstItemExceedBounds > 0){
				_status = Status.Stop;
				list.MoveChildrenByItween(-list.LengthOfFirstItemExceedBounds,0.3f);
				return;
			}
			else if(list.LengthOfLastItemExceedBounds < 0){
				// The end snap applies only when the items are wider than the container; otherwise
				// control falls through to the checks below.
				if(container.GetComponent<Rectangle>().Size.x < list.ItemSize * list.container.Count){
					_status = Status.Stop;
					list.MoveChildrenByItween(-list.LengthOfLastItemExceedBounds,0.3f);
					return;
				}
			}

			float length = list.LengthOfFirstItemExceedBounds;
			bool f = list.isContentFillViewPort;
			if(!f){
				// Back-move speed is 2.5 times the gap, signed toward the edge.
				_movingV = - length * 5/2;
				_status = Status.BackMove;
				return;
			}

			length = list.LengthOfLastItemExceedBounds;
			if(length < 0){
				_movingV = - length * 5/2;
				_status = Status.BackMove;
				return;
			}

			// Coast speed is the smoothed drag delta times 25.
			_movingV = _movingV * 25;
			_status = Status.AutoMove;
		});
	}

	private void OnBackMove(){
		// Once the list reaches or passes its edge, the rest is eased in 0.3 s and motion stops;
		// until then it moves at _movingV per second.
		if(_movingV < 0 || !list.isContentFillViewPort){
			float length = list.LengthOfFirstItemExceedBounds;
			if(length <= 0){
				list.MoveChildrenByItween(-length,0.3f);
				_status = Status.Stop;
				return;
			}
		}
		else if(_movingV > 0){
			float length = list.LengthOfLastItemExceedBounds;
			if(length >= 0){
				list.MoveChildrenByItween(-length,0.3f);
				_status = Status.Stop;
				return;
			}
		}

		if(_status != Status.Stop){
			list.MoveChildren(_movingV * Time.deltaTime);
		}
	}

	public  bool needFix = true;

	private int fixUnitSize=1;

	public void SetFixItemSize(int size){
		fixUnitSize=size;
	}

	private void OnAutoMove(){
		float speedDec = Time.deltaTime * speedAcc;

		list.MoveChildren(_movingV * Time.deltaTime);

		if(_movingV > 0){
			// Speed falls by speedAcc per second and is clamped at zero instead of reversing; for
			// example, 500 with speedAcc 500 stops in one second.
			_movingV -= speedDec;
			if(_movingV < 0){
				_movingV = 0;
			}
		}
		else if(_movingV < 0){
			_movingV += speedDec;
			if(_movingV > 0){
				_movingV = 0;
			}
		}

		if(container.Count > 0){
			float lengthFirst = list.LengthOfFirstItemExceedBounds;
			float lengthLast = list.LengthOfLastItemExceedBounds;
			// Reaching either edge clamps the list exactly to it and stops coasting.
			if(lengthFirst >= 0 || !list.isContentFillViewPort){
				list.MoveChildren(-lengthFirst);
				_status = Status.Stop;
			}
			else if(lengthLast < 0){
				list.MoveChildren(-lengthLast);
				_status = Status.Stop;
			}
		}

		if(_movingV == 0){
			_status = Status.Stop;
		}
		// With needFix, coasting ends once speed is 50 or less and the list snaps to the item
		// grid.
		if(needFix && Mathf.Abs(_movingV) <=50){
			_status = Status.Stop;
			OnFixMove();
		}
	}

	private void OnFixMove(){
		// Target x is the left edge of the list rectangle plus half an item, the centre of the
		// first slot.
		float fix_x = Position.x - rectangle.LossyBounds.width / 2 +list.ItemSize/2;
		GameObject closestObj = list.ClosestItemToXInLocal(fix_x);

		float deltaX = fix_x -closestObj.transform.position.x;
		// The offset is reduced modulo one grid unit, ItemSize divided by fixUnitSize, so the snap
		// always moves less than one unit.
		list.MoveChildrenByItween(deltaX%(int)(_list.ItemSize/fixUnitSize),0.5f);
	}

	void Update(){
		switch(_status){
		case Status.AutoMove:
			OnAutoMove();
			break;
		case Status.BackMove:
			OnBackMove();
			break;
		case Status.FixedMove:
			OnFixMove();
			break;
		}
	}
}
