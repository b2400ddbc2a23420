/*
 * Turns one on-screen finger into hero aiming and firing during a battle. While no finger is
 * firing, Update scans the touches for one inside a vertical play band and starts firing toward
 * it. It then follows that finger's ID, turning the hero and choosing one of five firing
 * animations from the aim angle. When that finger lifts, firing passes to another touch if one
 * exists. Otherwise the gun stops and the matching idle pose plays. The last touch point in world
 * space is kept in a static field that GetPoint returns.
 */
using UnityEngine;
using Touch = UnityEngine.Touch;

public class GamingTouchManager : BaseMonoBehaviour
{
    private SpriteAnimation _heroMove;
    public Hero hero;
    /// <summary>
    /// Static, so every instance shares one value. HandleTouchEvent overwrites it for each touch it
    /// scans, including touches outside the play band.
    /// </summary>
    private static Vector2 _touchPoint;
    private int _touchCount;
    private Touch _currTouch;
    private int _fingerId;
	private Vector2 _downPosition;
    private bool _hasFire;

    private void Awake()
    {
        _hasFire = false;
        _heroMove = hero.body.GetComponent<SpriteAnimation>();
        _heroMove.Play("idle3");
    }

    private void DownEvent(Vector2 p)
    {
        _touchPoint = SingletonMonoBehaviour<Camera2D>.instance.camera.ScreenToWorldPoint(new Vector3(p.x, p.y));
        Vector3 temp = hero.bodyWrapper.transform.position;
        // Turns the body toward the touch and fires. The animation does not change until the first
        // MoveEvent.
        hero.bodyWrapper.transform.up = _touchPoint - new Vector2(temp.x, temp.y);
        hero.currentGun.Fire();
    }

    private void MoveEvent(Vector2 p)
    {
        _touchPoint = SingletonMonoBehaviour<Camera2D>.instance.camera.ScreenToWorldPoint(new Vector3(p.x, p.y));
        Vector2 moveP = _touchPoint;
        Vector3 temp = hero.bodyWrapper.transform.position;
        hero.bodyWrapper.transform.up = moveP - new Vector2(temp.x, temp.y);
        // The aim angle in degrees is split into 36° bands. Under 36 plays fire1 (angles below
        // horizontal also land here), 72 plays fire2, 108 plays fire3, 144 plays fire4, and
        // anything else plays fire5. For example, aiming straight up gives 90°, which plays fire3.
        float angle = Mathf.Atan2(hero.bodyWrapper.transform.up.y, hero.bodyWrapper.transform.up.x) * Mathf.Rad2Deg;
        if (angle < 36)
        {
            // Restarts a sequence only when it changes, so a held finger does not reset the
            // animation every frame.
            if (_heroMove.currentSequenceName != "fire1")
            {
                _heroMove.Play("fire1");
            }
        }

        else if (angle < 72)
        {
            if (_heroMove.currentSequenceName != "fire2")
            {
                _heroMove.Play("fire2");
            }
        }

        else if (angle < 108)
        {
            if (_heroMove.currentSequenceName != "fire3")
            {
                _heroMove.Play("fire3");
            }
        }

        else if (angle < 144)
        {
            if (_heroMove.currentSequenceName != "fire4")
            {
                _heroMove.Play("fire4");
            }
        }

        else
        {
            if (_heroMove.currentSequenceName != "fire5")
            {
                _heroMove.Play("fire5");
            }
        }
    }

    private void UpEvent()
    {
        _fingerId = -1;
        hero.currentGun.StopFire();
        // Each fireN sequence returns to its idleN pose. Any other sequence is left running.
        if (_heroMove.currentSequenceName == "fire1")
        {
            _heroMove.Play("idle1");
        }
        else if (_heroMove.currentSequenceName == "fire3")
        {
            _heroMove.Play("idle3");
        }

        else if (_heroMove.currentSequenceName == "fire2")
        {
            _heroMove.Play("idle2");
        }

        else if (_heroMove.currentSequenceName == "fire4")
        {
            _heroMove.Play("idle4");
        }

        else if (_heroMove.currentSequenceName == "fire5")
        {
            _heroMove.Play("idle5");
        }

    }

    public static Vector2 GetPoint()
    {
        return _touchPoint;
    }

    private void HandleTouchEvent()
    {
        if (!_hasFire)
        {
            Touch[] touches = Input.touches;
            foreach (Touch touch in touches)
            {
                _touchPoint =
                    SingletonMonoBehaviour<Camera2D>.instance.camera.ScreenToWorldPoint(new Vector3(touch.position.x,
                                                                                                    touch.position.y));

                // Only touches whose world y lies between −140 and 180, exclusive, can start
                // firing. The first one found that has just begun or moved is used.
                if (_touchPoint.y > -140 && _touchPoint.y < 180)
                {
                    if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Moved)
                    {
                        Log.Normal("Down:" + _currTouch.fingerId);
                        _hasFire = true;
                        _fingerId = touch.fingerId;
                        DownEvent(touch.position);
                        break;
                    }
                }
            }
        }

        else
        {
            bool find = false;
            Touch[] touches = Input.touches;
            foreach (Touch touch in touches)
            {
                if (touch.fingerId == _fingerId)
                {
                    find = true;
                    _currTouch = touch;
                }
            }

            if (find)
            {

                switch (_currTouch.phase)
                {
                    case TouchPhase.Began:
                        break;
                    case TouchPhase.Moved:
                    case TouchPhase.Stationary:
                        MoveEvent(_currTouch.position);
                        break;
                    case TouchPhase.Ended:
                    case TouchPhase.Canceled:
                        // A lifted finger hands firing to another touch when more than one is
                        // present. That other touch skips the play-band check.
                        if (Input.touches.Length > 1)
                        {
                            GetAnotherTouch();
                        }
                        else
                        {
                            _hasFire = false;
                        }
                        break;
                    default:
                        _hasFire = false;
                        break;
                }

                // A cancelled or unrecognised phase, a finger that disappeared, or an empty touch
                // list all end in UpEvent.
                if (!_hasFire)
                {
                    UpEvent();
                }
            }
            else
            {
                _hasFire = false;
                UpEvent();
            }
        }

        if (Input.touchCount <= 0 && _hasFire)
        {
            _hasFire = false;
            UpEvent();
        }
    }

    private void GetAnotherTouch()
    {
        Touch[] touches = Input.touches;
        foreach (Touch touch in touches)
        {
            if (touch.fingerId != _fingerId)
            {
                _hasFire = true;
                _fingerId = touch.fingerId;
                DownEvent(touch.position);
                Log.Normal("GetAnother:  " + _fingerId);
                break;
            }
        }
    }

    private void Update()
    {
        // Touch handling runs only while zombies are being created, time is not paused and the
        // game is not over.
        if (ZombieSystemManager.instance.isZombieCreateing && Time.timeScale != 0 && !GameFlag.isGameOver)
        {
            HandleTouchEvent();
        }
    }
}
