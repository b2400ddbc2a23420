/*
 * Scrolls a horizontal list so that one item comes to rest at local x = 0, the focus point.
 * Dragging moves the items directly. On release the list either coasts under friction or goes
 * straight to Focused, which picks the item nearest 0, starts a rebound toward it at no less than
 * minVelocity and reports its index through delegateOnItemFocused. Update runs the coasting or
 * rebound step each frame.
 */
using UnityEngine;

[RequireComponent(typeof(UILandscapeList), typeof(TouchableObject))]	
public class UILandscapeListFocusedController : BaseMonoBehaviour {	

	public enum Status {
		Focused,Moving,Rebound,UnderControl
	}
	
	private UILandscapeList _list;
	private float _movingV = 0;

	private Status _status = Status.Focused;

	private bool _moved;
	
	private float minVelocity = 200;

	private float _reboundDistance;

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

	public event System.Action<int> delegateOnItemFocused;
	public event System.Action<TouchWrapper> delegateOnMoveStart;
					
	private void Awake(){
		InitDownEvent();
		InitMoveEvent();
		InitUpEvent();
	}
	
	private void InitDownEvent(){
		touchableObject.SetDownEvent(()=>{
			_movingV = 0;
			_status = Status.UnderControl;
			_moved = false;
			return false;
		});
	}
	
	private void InitMoveEvent(){
		touchableObject.SetMoveEvent((wrapper)=>{
			if(!_moved){
				if(Mathf.Abs(wrapper.position.x - wrapper.downPosition.x) > 5){
					if(delegateOnMoveStart != null){
						delegateOnMoveStart(wrapper);
					}
					_moved = true;
				}
			}
			list.MoveChildren(wrapper.deltaPosition.x);
			_movingV = (_movingV + wrapper.deltaPosition.x)/2;
		});
	}

	private void InitUpEvent(){
		touchableObject.SetUpEvent(()=>{
			_movingV = _movingV * 30;
			// If the first item sits right of the focus point, or the last sits left of it, the
			// list has overshot an end and refocuses at once.
			if(distanceOfFirstItemToFocusedPosition > 0){
				_movingV = - distanceOfFirstItemToFocusedPosition * 10;
				Focused();
			}
			else if(distanceOfLastItemToFocusedPosition < 0){
				_movingV = - distanceOfLastItemToFocusedPosition * 10;
				Focused();
			}
			else if(Mathf.Abs(_movingV) < minVelocity){
				Focused();
			}
			else {
				_status = Status.Moving;
			}
		});
	}

	private float distanceOfFirstItemToFocusedPosition{
		get{
			// Local x is measured from the focus point, so a positive value means the first item
			// lies right of it.
			return container[0].transform.localPosition.x;
		}
	}

	
	private float distanceOfLastItemToFocusedPosition{
		get{
			return container[container.Count - 1].transform.localPosition.x;
		}
	}

	private void Focused(){
		int idx = list.ClosestItemIndexToXInLocal(0);
		GameObject obj = list.container[idx];
		// The distance the chosen item still has to travel to reach x = 0.
		_reboundDistance = - obj.transform.localPosition.x;
		_status = Status.Rebound;

		// Velocity is forced to at least 200 per second toward the target, so a slow or opposite
		// release still reaches it.
		if(_reboundDistance > 0 && _movingV < minVelocity){
			_movingV = minVelocity;
		}
		else if(_reboundDistance < 0 && _movingV > - minVelocity){
			_movingV = -minVelocity;
		}


		if(delegateOnItemFocused != null){
			delegateOnItemFocused(idx);
		}
	}

	public void LocateTo(int itemIndex){
		// Jumps without animation or a status change, moving every item so the given one sits at x
		// = 0.
		GameObject obj = container[itemIndex];

		float distance = -obj.transform.localPosition.x;
		
		list.MoveChildren(distance);
	}

	private void OnReboundUpdate(){
		// The product turns negative when this frame's step would pass the target; the remaining
		// distance is then applied exactly. For example, 10 units left at 400 per second in a 0.05
		// s frame would step 20, so the list moves only 10 and settles.
		if((_reboundDistance - Time.deltaTime * _movingV) * _reboundDistance < 0){
			list.MoveChildren(_reboundDistance);
			_status = Status.Focused;
		}
		else {
			list.MoveChildren(Time.deltaTime * _movingV);
			_reboundDistance -= Time.deltaTime * _movingV;
		}
	}
	
	private void OnMovingUpdate(){
		// Friction of 200 units per second squared opposes the current direction.
		float sign = - 200 * Mathf.Sign(_movingV);
		list.MoveChildren(_movingV * Time.deltaTime);
		_movingV += sign * Time.deltaTime;
		if((Mathf.Abs(_movingV) < minVelocity)||(container[0].transform.localPosition.x > 0 || container[container.Count - 1].transform.localPosition.x < 0)){
			Focused();
		}
	}
	
	void Update(){
		switch(_status){
		case Status.Moving:
			OnMovingUpdate();
			break;
		case Status.Rebound:
			OnReboundUpdate();
			break;
		}
	}
}
