/*
 * Moves a dropped reward toward its counter and credits it on arrival. Init sets the target by
 * gift type and starts the path. Boxes and gold first bounce 50 units down, pause, then fly to the
 * target. Souls take a random two-point path and turn to follow their motion. On arrival,
 * EndOfItweenTwo updates the global totals and the UI, then plays the pickup animation. When that
 * animation ends, the object goes back to its factory pool.
 */
using System;
using UnityEngine;

public class ZombieGift : MonoBehaviour
{
	private ZombieGiftType _giftType;
	private SpriteAnimation _boxSmoke;
	private Vector3 _targetPosition;
	public SpriteAnimation addAnimation;
	private int _amount;
	private GameObject _image;

	void Awake ()
	{
		// Needs a child named Image; the calls below use it.
		_image = transform.Find ("Image").gameObject;

		addAnimation.delegateSequenceEnd = 
			(obj) => {
				addAnimation.gameObject.SetActive (false);
				if (_giftType == ZombieGiftType.box) {
					ZombieFactory.instance.DestroyGiftBox (this.gameObject);
				} else if (_giftType == ZombieGiftType.Soul) {
					ZombieFactory.instance.DestroyZombieSoul (gameObject);
				} else {
					ZombieFactory.instance.DestroyGiftGold (this.gameObject);
				}
			};
	}

	private Vector2 _lastPosition;
	private Vector3[] _path = new Vector3[2];

	public void Init (ZombieGiftType giftType, int amount = 1)
	{
		// A zero amount is raised to one, so every gift credits at least one unit.
		if (amount == 0) {
			amount = 1;
		}
		switch (giftType) {
		case ZombieGiftType.box:
			_targetPosition = new Vector3 (285f, 214f, -171f);
			break;
		case ZombieGiftType.Soul:
			_targetPosition = new Vector3 (-49f, 216f, -171f);
			// Soul image size follows the amount, clamped to 1 to 2: 15 gives 1, 45 gives 1.5 and
			// 90 gives 2.
			float zoom = amount / 30f;
			if (zoom > 2) {
				zoom = 2;
			} else if (zoom < 1) {
				zoom = 1;
			}
			// Points the image's up axis from the target toward the gift, the same backward-facing
			// convention SetDirection uses in flight.
			_image.transform.up = transform.position - _targetPosition;
			_image.transform.localScale = new Vector3 (zoom, zoom, 1);
			break;
		case ZombieGiftType.gold:
			_targetPosition = new Vector3 (186f, 214f, -171f);
			break;
		}
		_image.SetActive (true);
		_amount = amount;
		Camera2D camera2D = Camera2D.instance;
		float rateY = camera2D.camera.orthographicSize * 2f / camera2D.height;
		float rateX = camera2D.camera.orthographicSize * 2f / camera2D.width;
		_giftType = giftType;
		SetPath ();
	}

	private void SetDirection ()
	{
		// Aims up from the current position toward the previous frame's position, then stores the
		// current one for the next update.
		_image.transform.up = new Vector3 (_lastPosition.x - _image.transform.position.x, _lastPosition.y - _image.transform.position.y, 0);
		_lastPosition = new Vector2 (_image.transform.position.x, _image.transform.position.y);
	}

	void EndOfItweenOne ()
	{
		// After a 0.3 second pause the gift flies at speed 800, and iTween calls EndOfItweenTwo by
		// name when it lands.
		iTween.MoveTo (this.gameObject, iTween.Hash ("position", 
		                                             _targetPosition, "delay", 0.3f, "easetype", 
		                                             iTween.EaseType.easeInBack, 
		                                             "speed", 800, 
		                                             "oncomplete", "EndOfItweenTwo"));
	}

	void EndOfItweenTwo ()
	{
		// Stops any tween still running before switching to the pickup animation.
		iTween.Stop (this.gameObject);
		_image.SetActive (false);
		addAnimation.gameObject.SetActive (true);
		addAnimation.Play ();
		if (_giftType == ZombieGiftType.box) {

			GameGlobal.GiftBoxAdd (1);
		} else if (_giftType == ZombieGiftType.Soul) {
			GameGlobal.ZombieSoulAdd (_amount);
		} else {
			GameGlobal.GiftCoinAdd (_amount);
		}
		GamingUIControler.GetResource (_amount, _giftType);
	}

	void SetPath ()
	{
		float time = 0.8f;
		if (_giftType == ZombieGiftType.Soul) {
			time = 1.5f;
			// The soul's first point lies up to 200 units left or right and 80 up or down from the
			// start. The integer Range makes the y offset a whole number from -80 to 79.
			_path [0] = new Vector3 (UnityEngine.Random.Range (transform.position.x - 200, transform.position.x + 200), transform.position.y + UnityEngine.Random.Range (-80, 80), transform.position.z);
			_path [1] = _targetPosition;
		} else {
			time = 0.8f;
			_path [0] = transform.position;
			// Boxes and gold drop 50 units straight down with a bounce over 0.8 seconds before
			// EndOfItweenOne starts the flight.
			_path [1] = new Vector3 (transform.position.x, transform.position.y - 50, transform.position.z);
		}
		if (_giftType == ZombieGiftType.Soul) {
			iTween.MoveTo (gameObject, iTween.Hash ("path", 
			                                        _path, "easetype", 
			                                        iTween.EaseType.easeInCubic, 
			                                        "speed", 700, 
			                                        "onupdate", "SetDirection", 
			                                        "oncomplete", "EndOfItweenTwo"));
		} else {
			iTween.MoveTo (gameObject, iTween.Hash ("path", _path, "easetype", iTween.EaseType.easeOutBounce, "time", time, "oncomplete", "EndOfItweenOne"));
		}
	}
}
