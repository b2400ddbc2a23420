/*
 * Chooses the sprite region for a task reward icon. Each of icon0, icon1 and icon2 holds a closed
 * region at index 0 and an open region at index 1. SetIcon stores the tier and draws it; SetState
 * redraws the stored tier in a new open state.
 */
using UnityEngine;

public class ItemIcon : MonoBehaviour {

	public TextureRegion[] icon0;
	public TextureRegion[] icon1;
	public TextureRegion[] icon2;

	private Sprite _iconSprite;
	private Sprite iconSprite{
		get{
			if(_iconSprite == null){
				_iconSprite = GetComponent<Sprite>();
			}
			return _iconSprite;
		}
	}
	
	private int _index;
	public void SetIcon(int index,bool isOpen = false){
		// SetState reuses this tier, so it draws tier 0 unless SetIcon has run first.
		_index = index;
		int isOpenInt = isOpen ? 1:0;
		switch(index){
		case 0:
			iconSprite.SetImageRegion(icon0[isOpenInt]);
			break;
		case 1:
			iconSprite.SetImageRegion(icon1[isOpenInt]);
			break;
		case 2:
			iconSprite.SetImageRegion(icon2[isOpenInt]);
			break;
		// Any tier outside 0 to 2 falls back to icon0.
		default:
			iconSprite.SetImageRegion(icon0[isOpenInt]);
			break;
		}
	}

	public void SetState(bool isOpen){
		int isOpenInt = isOpen ? 1:0;
		switch(_index){
		case 0:
			iconSprite.SetImageRegion(icon0[isOpenInt]);
			break;
		case 1:
			iconSprite.SetImageRegion(icon1[isOpenInt]);
			break;
		case 2:
			iconSprite.SetImageRegion(icon2[isOpenInt]);
			break;
		default:
			iconSprite.SetImageRegion(icon0[isOpenInt]);
			break;
		}
	}

}
