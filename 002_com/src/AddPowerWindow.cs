/*
 * Shows a pop-up that refills the player's war points in one of three ways: by watching a video
 * ad, by spending diamonds, or by waiting for the countdown. It keeps one instance alive across
 * scene loads. Show asks the server for the current points and the seconds left until the next
 * point, then slides the window into view. Update counts that timer down every frame and adds one
 * point each time it runs out. The video button sets _needAddTaskValue, so the ad-end callbacks
 * grant a free refill only for videos started from this window. A successful refill runs
 * NumberAddAnimation, which counts the display up to full and then calls Hide.
 */
using System.Collections;
using com.lantevan.battle;
using com.lantevan.offerwall;
using UnityEngine;

public class AddPowerWindow : MonoBehaviour
{
	private BaseButton _showVideo;

	private BaseButton _addByDiamon;

	private BaseButton _close;

	private NativeTextSprite _powerText;

	private NativeTextSprite _time;

	private Mask _mask;

	private float _offsetY = -500f;

	/// <summary>
	/// Seconds until Update adds the next point: 300 per point, and held at 0 while points are
	/// full.
	/// </summary>
	private float _resetTime;

	/// <summary>
	/// Point count captured when Show is called, before the server refresh; NumberAddAnimation
	/// counts up from this value.
	/// </summary>
	private int _currWp;

	private NativeTextSprite _content;

	private NativeTextSprite _title;

	/// <summary>
	/// Set when this window starts a video. The ad-end handlers grant points only while it is set
	/// and then clear it, so a video finishing without this flag gives nothing here.
	/// </summary>
	private bool _needAddTaskValue;

	/// <summary>
	/// Like the other child properties below, finds the child by name on first use and caches the
	/// component.
	/// </summary>
	private NativeTextSprite content
	{
		get
		{
			if (_content == null)
			{
				_content = base.transform.Find("Content").GetComponent<NativeTextSprite>();
			}
			return _content;
		}
	}

	private static AddPowerWindow _instance = null;

	/// <summary>
	/// True from Show until Hide starts; it is cleared before the slide-out finishes.
	/// </summary>
	public static bool isActive = false;

	private void Awake()
	{
		if (this._title == null)
		{
			this._title = this.transform.Find("Title").GetComponent<NativeTextSprite>();
		}
		this._title.text = StaticData.textSettings.TITLE_ADD_WP;
		this.content.text = StaticData.textSettings.ADD_WARPOINT_TEXT;
		AnimationForCoroutine.GetPlusStringByTotal(this.content, 470f);
		NativeTextSprite videoText = this.showVideo.transform.Find("Text").GetComponent<NativeTextSprite>();
		NativeTextSprite diamondText = this.addByDiamon.transform.Find("Text").GetComponent<NativeTextSprite>();
		diamondText.text = StaticData.textSettings.ADD_WARPOINT_BT;
		videoText.text = StaticData.textSettings.FREE_ADD_BUTTON;
		// These languages get their labels squeezed horizontally or moved; any other language
		// keeps the prefab layout.
		if (StaticData.language == SystemLanguage.French.ToString())
		{
			UtilsForTransform.SetLocalScaleX(this._title.transform, 0.7f);
			UtilsForTransform.SetLocalScaleX(diamondText.transform, 0.7f);
			UtilsForTransform.SetLocalScaleX(videoText.transform, 0.7f);
		}
		else if (StaticData.language == SystemLanguage.German.ToString())
		{
			UtilsForTransform.SetLocalScaleX(diamondText.transform, 0.6f);
		}
		else if (StaticData.language == SystemLanguage.Portuguese.ToString())
		{
			UtilsForTransform.SetLocalScaleX(this._title.transform, 0.6f);
			UtilsForTransform.SetLocalScaleX(diamondText.transform, 0.6f);
		}
		else if (StaticData.language == SystemLanguage.Russian.ToString())
		{
			UtilsForTransform.SetLocalScaleX(this._title.transform, 0.7f);
			diamondText.transform.localPosition = new Vector3(25f, 25f, -1f);
			videoText.transform.localScale = new Vector3(1f, 1f, 1f);
			diamondText.transform.localScale = new Vector3(1f, 1f, 1f);
			AnimationForCoroutine.GetPlusStringByTotal(diamondText, 200f);
		}
		else if (StaticData.language == SystemLanguage.Italian.ToString())
		{
			UtilsForTransform.SetLocalScaleX(this._title.transform, 0.7f);
			diamondText.transform.localPosition = new Vector3(25f, 25f, -1f);
			videoText.transform.localPosition = new Vector3(25f, 15f, -1f);
			diamondText.transform.localScale = new Vector3(0.85f, 1f, 1f);
			videoText.transform.localScale = new Vector3(1f, 1f, 1f);
			AnimationForCoroutine.GetPlusStringByTotal(diamondText, 250f);
		}
		// The first window to wake becomes the singleton, and any later copy destroys its own
		// GameObject.
		if (AddPowerWindow._instance == null)
		{
			AddPowerWindow._instance = this;
		}
		else
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
		UnityEngine.Object.DontDestroyOnLoad(base.gameObject);
		this.Init();
		// Polls video availability once per second for as long as this object lives.
		base.StartCoroutine("CheckVedioAvailable");
	}

	private void Start()
	{
		VunglePlugin.onAndroidVungleAdEnd += this.AddPowerByVungle;
		// Assigning with = replaces any handler already stored in OnVideoFinished, unlike the +=
		// used on VunglePlugin above.
		AdColony.OnVideoFinished = new AdColony.VideoFinishedDelegate(this.AddPowerByAdcolony);
	}

	public static AddPowerWindow GetInstance()
	{
		if (AddPowerWindow._instance == null)
		{
			// With no instance yet, the prefab is loaded and instantiated, then parked at y=520,
			// the hidden position that Show and Hide also use.
			GameObject gameObject = UnityEngine.Object.Instantiate(PrefabAssetManager.Load("Local/CommonUI/AddPowerWindow", typeof(GameObject), false)) as GameObject;
			AddPowerWindow._instance = gameObject.GetComponent<AddPowerWindow>();
			AddPowerWindow._instance.gameObject.transform.position = new Vector3(0f, 520f, -300f);
		}
		return AddPowerWindow._instance;
	}

	/// <summary>
	/// Detaches the handlers attached in Start, so ad callbacks no longer reach this window once it
	/// is destroyed.
	/// </summary>
	private void OnDestroy()
	{
		VunglePlugin.onAndroidVungleAdEnd -= this.AddPowerByVungle;
		Log.Normal("remove adcocoly");
		ADCAdManager.RemoveOnVideoFinishedMethod(new AdColony.VideoFinishedDelegate(this.AddPowerByAdcolony));
	}

	private BaseButton showVideo
	{
		get
		{
			if (this._showVideo == null)
			{
				this._showVideo = base.transform.Find("ShowVideo").GetComponent<BaseButton>();
			}
			return this._showVideo;
		}
	}

	private BaseButton addByDiamon
	{
		get
		{
			if (this._addByDiamon == null)
			{
				this._addByDiamon = base.transform.Find("AddByDiamond").GetComponent<BaseButton>();
			}
			return this._addByDiamon;
		}
	}

	private BaseButton close
	{
		get
		{
			if (this._close == null)
			{
				this._close = base.transform.Find("Close").GetComponent<BaseButton>();
			}
			return this._close;
		}
	}

	private NativeTextSprite powerText
	{
		get
		{
			if (this._powerText == null)
			{
				this._powerText = base.transform.Find("Power/PowerText").GetComponent<NativeTextSprite>();
			}
			return this._powerText;
		}
	}

	private NativeTextSprite time
	{
		get
		{
			if (this._time == null)
			{
				this._time = base.transform.Find("Time").GetComponent<NativeTextSprite>();
			}
			return this._time;
		}
	}

	public Mask mask
	{
		get
		{
			if (this._mask == null)
			{
				this._mask = base.transform.Find("Mask").GetComponent<Mask>();
			}
			return this._mask;
		}
	}

	private void Init()
	{
		// Default of one point per 300 seconds, until Show replaces it with the server's remaining
		// time.
		this._resetTime = 300f;
		this.showVideo.delegateUpEvent = delegate
		{
			Log.Normal("add adcolony 0 :   " + this._needAddTaskValue);
			// VunglePlugin is tried first, and ADCAdManager only when it has no video. If neither
			// has one, nothing happens and the flag stays unset.
			if (VunglePlugin.isVideoAvailable())
			{
				VungleControl.Show();
				this._needAddTaskValue = true;
			}
			else if (ADCAdManager.VedioIsAvailable())
			{
				ADCAdManager.ShowVedio();
				this._needAddTaskValue = true;
			}
		};
		this.addByDiamon.delegateUpEvent = delegate
		{
			// Three cases: if points are already full, a tip shows and the window closes; if there
			// are enough diamonds, a confirmation opens; otherwise the gems window opens.
			if (UserInformation.warPoint == UserInformation.fullWP)
			{
				TextTips.GetInstance().Show(StaticData.textSettings.WP_FULL_TIPS, false, delegate
				{
					this.Hide();
				});
			}
			else if (UserInformation.diamond >= ConstantData.fullWPNeedGems)
			{
				ConfirmWindow.GetInstance().InitialWindow(ConstantData.fullWPNeedGems.ToString() + StaticData.textSettings.FULL_WP_COST_TIPS, delegate
				{
					// Points come from the server response, but diamonds are deducted locally by
					// the same constant checked above.
					NetworkCenter.UpdateWP(UpdateWPType.FullWP, delegate(ResponseUpdateWP response)
					{
						DataAnalysis.BuyWp();
						UserInformation.warPoint = response.WarPoint;
						SoundManager.GetInstance().Play("warPoint_full", 1f);
						UserInformation.diamond -= ConstantData.fullWPNeedGems;
						// The timer is zeroed because points are now full.
						this._resetTime = 0f;
						this.time.text = "00:00";
						base.StartCoroutine(this.NumberAddAnimation());
					});
				}, null, null, false);
			}
			else
			{
				GemsWindowView.GetInstance().Show(null);
			}
		};
		this.close.delegateUpEvent = delegate
		{
			this.Hide();
		};
	}

	private void AddPowerByVungle()
	{
		Log.Normal("add vungle:  " + this._needAddTaskValue);
		if (this._needAddTaskValue)
		{
			NetworkCenter.UpdateWP(UpdateWPType.FullWPFree, delegate(ResponseUpdateWP response)
			{
				SoundManager.GetInstance().Play("warPoint_full", 1f);
				// The free-refill counter drops only if points were below full before the server
				// value is written, so a refill at full does not use one up.
				if (UserInformation.warPoint < UserInformation.fullWP)
				{
					UserInformation.freeWPCount--;
				}
				UserInformation.warPoint = response.WarPoint;
				// The countdown label is hidden because points are now full.
				this.time.gameObject.SetActive(false);
				base.StartCoroutine(this.NumberAddAnimation());
			});
			NetworkCenter.WatchVideoComplete(VideoType.Vungle);
			this._needAddTaskValue = false;
		}
	}

	/// <summary>
	/// Same flow as AddPowerByVungle, reached through the ADCAdManager video-finished callback.
	/// </summary>
	private void AddPowerByAdcolony(bool showdown)
	{
		Log.Normal("add power by Adcolony");
		Log.Normal("add adcolony:  " + this._needAddTaskValue);
		if (this._needAddTaskValue)
		{
			Debug.LogError("add adcolony");
			NetworkCenter.UpdateWP(UpdateWPType.FullWPFree, delegate(ResponseUpdateWP response)
			{
				SoundManager.GetInstance().Play("warPoint_full", 1f);
				if (UserInformation.warPoint < UserInformation.fullWP)
				{
					UserInformation.freeWPCount--;
				}
				UserInformation.warPoint = response.WarPoint;
				this.time.gameObject.SetActive(false);
				base.StartCoroutine(this.NumberAddAnimation());
			});
			NetworkCenter.WatchVideoComplete(VideoType.Adcoloy);
			this._needAddTaskValue = false;
		}
	}

	private void ShowPower()
	{
		this.powerText.text = UserInformation.warPoint + "/" + UserInformation.fullWP;
	}

	/// <summary>
	/// Formats seconds as mm:ss with a fixed leading zero on minutes, which fits values under 600
	/// seconds. For example, 125.4 gives 2 and 5, so "02:05", and 300 gives "05:00". A value
	/// between -1 and 0 truncates to 0 and reads "00:00".
	/// </summary>
	private void ShowTime(float resetTime)
	{
		int minutes = (int)resetTime / 60;
		int seconds = (int)resetTime % 60;
		if (seconds < 10)
		{
			this.time.text = "0" + minutes + ":0" + seconds;
		}
		else
		{
			this.time.text = "0" + minutes + ":" + seconds;
		}
	}

	public void Show()
	{
		AddPowerWindow.isActive = true;
		this._currWp = UserInformation.warPoint;
		SoundManager.GetInstance().Play("window_appear", 1f);
		// Everything visible happens in the reply: the timer and points come from the server, and
		// only then is the window activated and slid in.
		NetworkCenter.UpdateWP(UpdateWPType.UpdateWP, delegate(ResponseUpdateWP response)
		{
			this._resetTime = response.LeftRefreshTime;
			UserInformation.warPoint = response.WarPoint;
			NetWorkMask.Hide();
			base.gameObject.SetActive(true);
			// Below full, the countdown label is shown. At full, the timer is pinned at 0 so
			// Update just clamps points to full.
			if (UserInformation.warPoint < UserInformation.fullWP)
			{
				this.time.gameObject.SetActive(true);
			}
			else
			{
				this.time.text = "00:00";
				this._resetTime = 0f;
			}
			this.ShowPower();
			this.ShowTime(this._resetTime);
			this.mask.gameObject.SetActive(true);
			this.mask.FadeInAnimation(0.5f, 0f, 0.7f);
			base.transform.position = new Vector3(0f, 520f, -300f);
			// Slides from y=520 down to y=20 over 0.4 s with an overshoot ease, and runs even when
			// the time scale is 0.
			iTween.MoveTo(base.gameObject, iTween.Hash("y", 20, "easetype", iTween.EaseType.easeOutBack, "time", 0.4f, "ignoretimescale", true));
		});
	}

	public void Hide()
	{
		AddPowerWindow.isActive = false;
		this.mask.FadeOutAnimation(0.5f);
		// EndOfHide only switches off the mask. The window itself stays active, so Update keeps
		// running the timer off-screen.
		iTween.MoveTo(base.gameObject, iTween.Hash("y", 520, "easetype", iTween.EaseType.easeInBack, "time", 0.4f, "oncomplete", "EndOfHide", "ignoretimescale", true));
	}

	/// <summary>
	/// Counts from the points seen at Show up to full in about 0.7 s in total. Each step waits 0.7
	/// / (full - start); for example, starting at 5 of 10 gives five steps of 0.14 s. If start
	/// already equals full, the loop body never runs, so there is no division, and the method goes
	/// straight to the full text and Hide.
	/// </summary>
	private IEnumerator NumberAddAnimation()
	{
		int wpValue = this._currWp;
		while (wpValue < UserInformation.fullWP)
		{
			wpValue++;
			this.powerText.text = wpValue.ToString() + "/" + UserInformation.fullWP.ToString();
			yield return new WaitForSeconds(0.7f / (UserInformation.fullWP - this._currWp));
		}
		this.powerText.text = UserInformation.fullWP.ToString() + "/" + UserInformation.fullWP.ToString();
		this.Hide();
		yield break;
	}

	private void EndOfHide()
	{
		this.mask.gameObject.SetActive(false);
	}

	private IEnumerator CheckVedioAvailable()
	{
		while (true)
		{
			// Once a second, the video button is made touchable with normal shading only when a
			// video is ready and free refills remain; otherwise it is made untouchable and greyed
			// out.
			if ((VunglePlugin.isVideoAvailable() || ADCAdManager.VedioIsAvailable()) && UserInformation.freeWPCount > 0)
			{
				this.showVideo.touchableObject.isTouchAble = true;
				ShaderAssetManager.ChangeSpriteShader(this.showVideo.sprite, "UnlitTransparentVertexColor");
			}
			else
			{
				this.showVideo.touchableObject.isTouchAble = false;
				ShaderAssetManager.ChangeSpriteShader(this.showVideo.sprite, "GreyScale");
			}
			yield return new WaitForSeconds(1f);
		}
	}

	/// <summary>
	/// Runs every frame while the object is active, even when hidden. When the timer expires it
	/// adds one point and restarts at 300 s. On reaching full it clamps and zeroes the timer, so on
	/// later frames the timer goes below 0 again and the clamp repeats, holding points at full.
	/// </summary>
	private void Update()
	{
		this.ShowTime(this._resetTime);
		this._resetTime -= Time.deltaTime;
		if (this._resetTime <= 0f)
		{
			this._resetTime = 300f;
			UserInformation.warPoint++;
			if (UserInformation.warPoint >= UserInformation.fullWP)
			{
				UserInformation.warPoint = UserInformation.fullWP;
				this._resetTime = 0f;
				this.time.text = "00:00";
			}
			this.ShowPower();
		}
	}
}
