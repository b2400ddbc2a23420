/*
 * Cooldown button for one battle skill. While the skill is unlocked, Update fills the energy bar
 * over coolingTime seconds. When the bar is full, it plays particles, makes the button tappable
 * and hides the moving line until ResetSkill empties the bar again. The skill is locked in
 * challenge missions or below its unlock level. A revive event fills the cooldown at once.
 */
using UnityEngine;
using com.lantevan.battle;

public class SkillView : MonoBehaviour
{
	
	public GameObject bodyUI;
	public Sprite energy;
	public GameObject energyLine;
	public TouchableObject lockIcon;
    public float coolingTime;
	public int index;
	
	private bool _unLock = true;
	private TouchableObject _touchable;
	private float _percent;
	private bool _isFull;
	private ParticleSystem finishingAnimation;
	private ParticleSystem finishedAnimation;
	
	
	// Use this for initialization
	private void Awake()
	{
		finishingAnimation = transform.Find("CD_Finishing").particleSystem;
		finishedAnimation = transform.Find("CD_Finished").particleSystem;
		// Indices 1 to 3 read their cooldown from the table at index - 1. Index 4 keeps its
		// inspector value or the one TitleSkillViewer sets.
		if (index <= 3) {
			coolingTime = ConstantData.skillCoolingTime [index - 1];
		}
        _touchable = GetComponent<TouchableObject>();
		_touchable.isTouchAble = false;
		lockIcon.SetDownEvent(()=>true);
		lockIcon.SetClickEvent(()=>{ });

		ResetSkill();
		
		_percent = 0;
		SetLockState();
		
		GamingUIControler.delegateAfterRevive += EnableCD;
	}

	private void EnableCD()
	{
		// At 1, the next Update pushes the value past full and completes the cooldown, but only
		// when the skill is unlocked and not already full.
		_percent = 1;
	}	
	
	private void SetLockState()
	{
		if (GameGlobal.missionType == MissionType.ChanllengeMission) {
			_unLock = false;
			lockIcon.gameObject.SetActive(true);
			return;
		}
		if (UserInformation.level < ConstantData.skillUnlockLevel [index - 1]) {
			_unLock = false;
			lockIcon.gameObject.SetActive(true);
		}
	}
	
	private void Start()
	{
		if (index != 4) {
			if(GameGlobal.usingTitle == TitleType.Mechanic)
			{
				// Each Mechanic title cuts base + per-level × (level - 1), and the main and helper
				// titles stack. For example, a base of 2, a per-level step of 0.5 and level 3 cut
				// 3 seconds.
				coolingTime -= (ConstantData.titlePassiveData[1,0] + 
					ConstantData.titlePassiveData[1,1] * (GameGlobal.usingTitleLevel - 1));
			}
			if(GameGlobal.helpTitle == TitleType.Mechanic)
			{
				coolingTime -= (ConstantData.titlePassiveData[1,0] + 
					ConstantData.titlePassiveData[1,1] * (GameGlobal.helpTitleLevel - 1));
			}
		}
		energyLine.SetActive(_unLock);
	}
	
	// Update is called once per frame
	private void Update()
	{
		if (_unLock && !_isFull) {
			// A 10 second cooldown at 60 frames per second adds about 0.00167 per frame.
			_percent += Time.deltaTime / coolingTime;
			energy.meshWrapper.Part = new Rect (0, 0, 1, _percent);
			// The line's y moves from -31 when empty to 30 when full.
			Utils.SetLocalPosition(energyLine, new Vector2(0,-31 + 61 * _percent));
			if (_percent >= 1f) {
				_percent = 0;
				// _isFull stops further filling until ResetSkill clears it.
				_isFull = true;
				finishingAnimation.gameObject.SetActive(true);
				finishedAnimation.gameObject.SetActive(true);
				finishedAnimation.Play();
				finishingAnimation.Play();
				_touchable.isTouchAble = true;
				energyLine.SetActive(false);
			}
		}
	}

	private void OnDestroy()
	{
		// Without this, the static event would keep calling a destroyed view.
		GamingUIControler.delegateAfterRevive -= EnableCD;
	}	

	public void ResetSkill()
	{
		energyLine.SetActive(true);
		_touchable.isTouchAble = false;
		_percent = 0;
		finishingAnimation.gameObject.SetActive(false);
		finishedAnimation.gameObject.SetActive(false);
		energy.meshWrapper.Part = new Rect(0, 0, 1, 0);
		Utils.SetLocalPosition(energyLine, new Vector2(0,-40));
		_isFull = false;
	}
}
