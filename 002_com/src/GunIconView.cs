/*
 * Shows the icon for one gun slot in battle. SetGun either shows the gun's image for its level or
 * locks the slot when no gun is given. A tap selects this slot globally, moves the shared selected
 * bar under it and broadcasts ChangeGun. Each frame, Update enlarges the selected icon, sizes the
 * energy bar as the fraction of a full clip, and shows a warning when one more shot can't be paid
 * for. Awake must run before SetGun, because the locked branch uses the touch component that Awake
 * fetches.
 */
using UnityEngine;
using com.lantevan.battle;

[RequireComponent(typeof(TouchableObject))]
public class GunIconView :BaseMonoBehaviour {

	public GunCategory index;
	public Hero hero;
	public Sprite gunImage;
	public Sprite energyBar;
	public Sprite selectedBar;
	public GameObject energyWarning; 
	public GameObject lockIcon;
	private Gun _gun;
	private float _energy;
	private TouchableObject _touchobj;

	private void Awake()
	{
		_touchobj = GetComponent<TouchableObject> ();
		_touchobj.SetDownEvent (()=>{ });
		// The selection is stored in GameGlobal, so every icon's Update sees it and only the
		// tapped one is drawn at 0.5 scale.
		_touchobj.SetClickEvent ((TouchWrapper w)=>{
			GameGlobal.currentGunCategory = index;
			selectedBar.Position = transform.position - new Vector3(0, 10, -3);
			GamingUIControler.ChangeGun(index);
		});
	}
	
	// Use this for initialization
	private void Start () {
		
	}

	public void SetGun(Gun gun, bool isSelected = false)
	{
		_gun = gun;
		if (_gun != null) {
			int level = GameGlobal.GetGunLevel((int)index);
			if(GameGlobal.missionType == MissionType.ChanllengeMission)
			{
				// In challenge missions the gun level comes from the current combo task, not from
				// the player's upgrades.
				level = TaskUtils.challengeTaskData[MissionData.currentComboTaskId].gunLevel;
			}
			if(level == 0)
			{
				gunImage.SetImageRegion(_gun.gunPropertyData.GetTexture(0));
			}else
			{
				gunImage.SetImageRegion(_gun.gunPropertyData.GetTexture(level));
			}
			lockIcon.SetActive (false);
		} else {
			// Disabling this component stops Update, so a locked slot never reads a gun or plays
			// the warning.
			gunImage.gameObject.SetActive (false);
			this.enabled = false;
			lockIcon.SetActive(true);
			_touchobj.isTouchAble = false;
			energyBar.gameObject.SetActive(false);
		}

		if (isSelected) {
			selectedBar.Position = transform.position - new Vector3(0,10,-3);
		}
	}
	
	// Update is called once per frame
	private void Update () {
		if (GameGlobal.currentGunCategory == index) {
			gunImage.transform.localScale = new Vector3 (0.5f, 0.5f, 1f);
		} else {
			gunImage.transform.localScale = new Vector3 (0.4f, 0.4f, 1f);
		}

		if (_gun != null) {
			_energy = _gun.energy; 
			// The bar width is energy over clip size; for example, 15 energy in a 30 clip gives a
			// half-width bar.
			energyBar.meshWrapper.Part = new Rect(0, 0, _energy/_gun.clipSize, 1);
			if(_energy < _gun.ammoCost)
			{
				// The sound plays only when the warning turns on, not every frame that energy
				// stays low.
				if(!energyWarning.activeSelf)
				{
					energyWarning.SetActive(true);
					SoundManager.GetInstance().Play("sound_tips"); 
				}
			}
			else
			{
				energyWarning.SetActive(false);
			}
		}

	}
}
