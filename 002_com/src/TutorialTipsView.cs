using UnityEngine;

/// <summary>
/// The speech box of the tutorial hand: a character's portrait and a line of text, placed on the
/// side of the screen away from the target so that it doesn't cover it.
/// </summary>
public class TutorialTipsView : MonoBehaviour
{
	/// <summary>
	/// One portrait per PersonType, in its order; only the speaker's shows.
	/// </summary>
	public Sprite[] persons;
	public NativeTextSprite tipsText;

	public void Show(PersonType person, string text, Vector2 position)
	{
		// Without a text there is nothing to say; only the hand shows.
		if (string.IsNullOrEmpty(text))
		{
			Hide();
			return;
		}
		tipsText.text = text;
		for (int i = 0; i < persons.Length; i++)
		{
			persons[i].gameObject.SetActive(i == (int)person);
		}
		Utils.SetPosition(gameObject, new Vector2(position.x >= 0 ? position.x - 270 : position.x + 270, position.y));
		gameObject.SetActive(true);
	}

	public void Hide()
	{
		gameObject.SetActive(false);
	}
}
