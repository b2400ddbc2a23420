/*
 * Runs the tutorial overlay: it dims the screen, shows a hand, highlight and speech tip, and
 * limits input so that only the target area moves the tutorial on. Each Show variant sets the
 * full-screen touchableObject's down handler; the common pattern returns false for presses inside
 * the target rectangle and true elsewhere. Clicks on touchablePlace, placed over the target, hide
 * the overlay and run the caller's action. While shown, GameGlobal.isBackEnable is false. Hide
 * puts back the default handlers, stops the hand tween and enables back again.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GuideMask : BaseMonoBehaviour {

    public GameObject arrow;
	public GameObject hand;
	public GameObject highLight;
	public TutorialTipsView tipsView;
	public TouchableObject touchablePlace;

	private static GuideMask _instance = null;
	private static Mask _blackMask;

	private Action _callBack;
	
	/// <summary>
	/// Every call hides the overlay first, so callers always get a reset instance before showing a
	/// new step.
	/// </summary>
	public static GuideMask GetInstance() {
		if (_instance == null) {
            _instance = (Instantiate(PrefabAssetManager.Load("Local/CommonUI/TutorialHand", typeof(GameObject), false)) as GameObject).GetComponent<GuideMask>();
		}
		_instance.Hide();
		return _instance;
	}

    void Awake()
    {
        transform.position = new Vector3(0, 0, -390);
        _instance = this;
        _blackMask = GetComponent<Mask>();

    }

	/// <summary>
	/// Puts the hand on the sprite and moves it to moveToPosition in a loop. A press inside the
	/// sprite hides the overlay: a sprite at (100,50) sized (80,40) accepts x in [60,140) and y in
	/// [30,70).
	/// </summary>
	public void ShowDrag(Sprite s,string text, Vector2 moveToPosition, float time) {
		SoundManager.GetInstance().Play("tutorial_appear", 1f);
		hand.GetComponent<SpriteAnimation>().Stop();
		arrow.SetActive(false);
		hand.SetActive(true);
		highLight.SetActive(false);
		
		Vector2 position = s.Position;
		Vector2 size = s.meshWrapper.OrginalSize;

		Utils.SetPosition(hand,position);

		iTween.MoveTo(hand,iTween.Hash(
            "position",new Vector3(moveToPosition.x,moveToPosition.y,-330),
            "easetype",iTween.EaseType.linear,
            "looptype",iTween.LoopType.loop,
            "time",time));
		touchableObject.SetDownEvent(wrapper => {
            if (wrapper.downPosition.x >= position.x - size.x / 2 && wrapper.downPosition.x < position.x + size.x / 2
                && wrapper.downPosition.y >= position.y - size.y / 2 && wrapper.downPosition.y < position.y + size.y / 2)
            {
				Hide();
				return false;
			}else {
				return true;
			}
        });
		gameObject.SetActive(true);
		GameGlobal.isBackEnable = false;
	}

	/// <summary>
	/// Moves the hand back and forth between two points; any press anywhere hides the overlay.
	/// </summary>
	public void ShowDrag(string text, Vector2 fromPosition, Vector2 moveToPosition, float time) {
		_blackMask.ResetAlpha(0.1f);
        hand.SetActive(true);
		hand.GetComponent<SpriteAnimation>().Stop();
		highLight.SetActive(false);
		
		tipsView.Show(PersonType.COMMANDER, text, fromPosition);

        hand.transform.position = new Vector3(fromPosition.x,fromPosition.y,-330);
        iTween.MoveTo(hand,iTween.Hash(
            "position",new Vector3(moveToPosition.x,moveToPosition.y,-330),
            "easetype",iTween.EaseType.linear,
            "looptype",iTween.LoopType.pingPong,
            "time",time));
        touchableObject.SetDownEvent(wrapper => {
            Hide();
            return false;
        });
		GameGlobal.isBackEnable = false;
        gameObject.SetActive(true);
	}

	/// <summary>
	/// The down handler returns false for every press, so only a click on touchablePlace, sized to
	/// the rectangle, hides the overlay.
	/// </summary>
	public void ShowHand(Rectangle s, string text = "") {
		tipsView.gameObject.SetActive(false);
		hand.GetComponent<SpriteAnimation>().Play();
        _blackMask.ResetAlpha(0f);

        Vector2 position = s.Position;
		Vector2 size = s.Size;
        Utils.SetPosition(touchablePlace.gameObject,position);
		touchablePlace.rectangle.Size = size;

        hand.SetActive(true);
        tipsView.Show(PersonType.COMMANDER, text, new Vector2(100, 0));
        Utils.SetPosition(hand, position + new Vector2(30, -30));
        touchableObject.SetDownEvent(wrapper => {
            return false;
        });
        touchablePlace.SetClickEvent(() => {
            Hide();
        });
        touchablePlace.gameObject.SetActive(true);

	    gameObject.SetActive(true);
		GameGlobal.isBackEnable = false;
	}

	/// <summary>
	/// With a rectangle, the tip is placed at it, the target is highlighted and a click anywhere
	/// hides the overlay and runs callBack. Without one, callBack runs at once and the tip leaves
	/// on its own.
	/// </summary>
	public void ShowText(PersonType person,string text, Rectangle s, Action callBack = null) {
		gameObject.SetActive(true);
		SoundManager.GetInstance().Play("tutorial_appear", 1f);
		_callBack = callBack;

		hand.GetComponent<SpriteAnimation>().Stop();
		_blackMask.ResetAlpha(0.1f);
		hand.SetActive(false);
		tipsView.Show(person, text, new Vector2(-100, 0));

		if (s != null) {
			tipsView.Show(person, text, s.Position);
			highLight.SetActive(true);
			// The highlight sprite's base size is 240 by 125, so a 240x125 rectangle gives scale
			// 1.1 by 1.1.
			highLight.transform.localScale = new Vector3(s.Size.x / 240f + 0.1f, s.Size.y / 125f + 0.1f, 1);
			Utils.SetPosition(highLight,s.Position);
			touchableObject.SetDownEvent(wrapper => {
				return true;
			});
			touchableObject.SetClickEvent(wrapper => {
				Hide();
				if (callBack != null)
				{
					callBack();
				}
			});
		}
		else {
			// Auto-hide: after 4 seconds the tip slides 300 units right, and the overlay hides 0.4
			// seconds later.
			StartCoroutine(HideText());
			if (_callBack != null)
			{
				_callBack();
				_callBack = null;
			}
			touchableObject.SetDownEvent(wrapper => {
				return false;
			});
			highLight.SetActive(false);
		}
		GameGlobal.isBackEnable = false;
	}

	/// <summary>
	/// Hides first and waits one frame, so the callback runs after the overlay is gone.
	/// </summary>
	private IEnumerator CallBackCoroutine(Action callBack) {
		Hide();
		yield return 0;
		if (callBack != null) {
			callBack();
		}
	}

	private IEnumerator HideText() {
		yield return new WaitForSeconds(4f);
		iTween.MoveTo(tipsView.gameObject,tipsView.transform.position+ new Vector3(300,0,0),0.6f);
		yield return new WaitForSeconds(0.4f);
		Hide();
	}

	public static void SetBlackMask(float alpha) {
		_blackMask.ResetAlpha(alpha);
	}

	public void Show(PersonType person, bool needLight, Rectangle s, string text = "", Action delegateOnClick = null) {

        Log.Normal("rectangle:" + s.name);

		SoundManager.GetInstance().Play("tutorial_appear", 1f);
		_blackMask.ResetAlpha(0.3f);
        highLight.SetActive(needLight);
		highLight.transform.localScale = new Vector3(s.Size.x / 240f + 0.1f, s.Size.y / 125f + 0.1f, 1);
		arrow.SetActive(false);
		hand.GetComponent<SpriteAnimation>().Play();
        Vector2 position = s.Position;
		Vector2 size = s.Size;
        tipsView.Show(person,text,position);
        Utils.SetPosition(touchablePlace.gameObject, position);
        // The click area uses the target's world scale, while the down handler below tests the
        // unscaled size.
        touchablePlace.rectangle.Size = new Vector2(size.x * s.transform.lossyScale.x, size.y * s.transform.lossyScale.y);
        Utils.SetPosition(highLight,position);
        Vector3 originalPosition = s.transform.position;
		
        hand.SetActive(true);
        Utils.SetPosition(hand, position + new Vector2(30, -30));
        touchableObject.SetDownEvent(wrapper => {
            if (wrapper.downPosition.x >= position.x - size.x / 2 && wrapper.downPosition.x < position.x + size.x / 2
                && wrapper.downPosition.y >= position.y - size.y / 2 && wrapper.downPosition.y < position.y + size.y / 2)
            {
                return false;
            }
            else
            {
                return true;
            }
            
        });
		// Without a highlight, the target is moved just in front of the mask on z, and the down
		// handler is replaced with one that returns true for every press.
		if (!needLight) {
			UtilsForTransform.SetZ(s.gameObject, transform.position.z - 1);
			touchableObject.SetDownEvent(wrapper => {
				return true;
			});

		}
        touchablePlace.SetClickEvent(wrapper => {
			Hide();
            if (delegateOnClick != null)
            {
                Log.Warn("click" + s.name);
                delegateOnClick();
            }
            Log.Warn("click1" + s.name);
			// Restores the target's position from before the z change.
			s.transform.position = originalPosition;
        });
        touchablePlace.gameObject.SetActive(true);
		
        gameObject.SetActive(true);
	    GameGlobal.isBackEnable = false;

	}

	/// <summary>
	/// Waits one frame before running the event.
	/// </summary>
	private IEnumerator RunEventAfterYield(Action eventCall) {
		yield return 1;
		if (eventCall != null) {
			eventCall();
		}
	}

	/// <summary>
	/// Puts the tip on the side opposite x and ignores y: x=50 gives (-270,100).
	/// </summary>
	private Vector2 getTipsPosition(float x, float y) {
		x = x >= 0 ? -270 : 270;
		y = 100;
		return new Vector2(x,y);
	}

	public void Hide() {
		gameObject.SetActive(false);
		// Resets the full-screen handlers so no step's closures stay active after hiding.
		touchableObject.SetClickEvent(wrapper => {});
		touchableObject.SetDownEvent(wrapper => true);
		iTween.Stop(hand);
		
		touchablePlace.gameObject.SetActive(false);
		hand.SetActive(true);
        highLight.SetActive(false);
        arrow.SetActive(false);
        tipsView.Hide();
		GameGlobal.isBackEnable = true;
	}

    /// <summary>
    /// Clearing the static reference makes the next GetInstance build a new overlay.
    /// </summary>
    void OnDestroy()
    {
		GameGlobal.isBackEnable = true;
        _callBack = null;
        Destroy(_instance.gameObject);
        _instance = null;
	}
}
