/*
 * Makes a touchable sprite into a scene button: press dims it, release restores it, and a click
 * plays a sound chosen by target scene, sets the time scale through GameGlobal and loads toScene
 * asynchronously.
 */
using UnityEngine;

[RequireComponent(typeof(TouchableObject))]
public class ButtonToScene : MonoBehaviour {
	Sprite _sprite;

	public SceneType toScene;

	void Awake() {
		_sprite = GetComponent<Sprite>();
		TouchableObject t = GetComponent<TouchableObject>();
		t.SetDownEvent(() => {
			_sprite.meshWrapper.Color = new Color(0.9f, 0.9f, 0.9f, 1);
		});
		t.SetUpEvent(() => {
			_sprite.meshWrapper.Color = new Color(1, 1, 1, 1);
		});
		t.SetClickEvent((w) => {
			// A click whose pointer moved more than 10 units since the press counts as a drag and
			// does nothing.
			if (Vector2.Distance(w.downPosition, w.position) > 10)
				return;
            if (toScene == SceneType.SundryGoods)
            {
                SoundManager.GetInstance().Play("shop", 1.0f);
            }
            else if (toScene == SceneType.DeviceCenter || toScene == SceneType.WeaponCenter)
            {
                SoundManager.GetInstance().Play("tec_building_click", 1.0f);
            }
            else if (toScene == SceneType.Gacha)
            {
                SoundManager.GetInstance().Play("gacha", 1.0f);
            }
            else 
            {
                SoundManager.GetInstance().Play("back", 1.0f);
            }
            GameGlobal.SetTimeScale(true);
			LoadingView.LoadLevelAsync(toScene, null);
			// Going to Menu also clears LoadingView's page stack.
			if (toScene == SceneType.Menu)
				LoadingView.ClearPageStack();
		});
	}
}
