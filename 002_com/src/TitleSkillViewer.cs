/*
 * In Start, sets up the title skill button on the same object as a SkillView for the helper title.
 * Both sprites get the title's icon, indexed by the enum value. The cooldown is set from column 2
 * of that title's row in the initiative table, and None leaves everything unchanged.
 */
using UnityEngine;

public class TitleSkillViewer : MonoBehaviour {

	public Sprite greyImage;
	public Sprite image;
	
	public TextureRegion[] icons = new TextureRegion[4];

	private SkillView _skill;

	// Use this for initialization
	private void Awake () {
		_skill = GetComponent<SkillView>();
	}
	
	private void Start()
	{
		SetImage(GameGlobal.helpTitle);
	}
	
	void SetImage(TitleType type) {
		if(type == TitleType.None)
		{
			return;
		}
		greyImage.SetImageRegion(icons[(int)type]);
		image.SetImageRegion(icons[(int)type]);
		switch(type)
		{
		case TitleType.Soldier:
			// This overrides the value SkillView read in its own Awake.
			_skill.coolingTime = ConstantData.titleInitiativeData[0,2];
			break;
		case TitleType.Mechanic:
			_skill.coolingTime = ConstantData.titleInitiativeData[1,2];
			break;
		case TitleType.Researcher:
			_skill.coolingTime = ConstantData.titleInitiativeData[2,2];
			break;
		case TitleType.Doctor:
			_skill.coolingTime = ConstantData.titleInitiativeData[3,2];
			break;
		}
	}
}
