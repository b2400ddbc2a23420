/*
 * Lazily loads a single window that stays across scenes and offers two social targets. Facebook
 * and Google each play the click sound, hide the window, record the choice with DataAnalysis and
 * pass it to NetworkCenter.Like; close only hides.
 */
using com.lantevan.common;
using UnityEngine;

/// <summary>
/// Lets the player pick where to like the game; the server answers with the page to open.
/// </summary>
public class LikeWindow : MonoBehaviour
{
	public TouchableObject facebookButton;
	public TouchableObject googleButton;
	public TouchableObject closeButton;

	/// <summary>
	/// Static, so other code can ask whether the window is up; only Show and Hide change it.
	/// </summary>
	public static bool isShow = false;

	private static LikeWindow _instance;

	void Awake()
	{
		_instance = this;
		DontDestroyOnLoad(gameObject);
		transform.position = new Vector3(0, 0, -352);
		facebookButton.SetClickEvent(() =>
		{
			SoundManager.GetInstance().Play("common_click", 1);
			Hide();
			DataAnalysis.LikeClick("facebook");
			NetworkCenter.Like(SocialType.Facebook);
		});
		googleButton.SetClickEvent(() =>
		{
			SoundManager.GetInstance().Play("common_click", 1);
			Hide();
			DataAnalysis.LikeClick("google");
			NetworkCenter.Like(SocialType.GooglePlus);
		});
		closeButton.SetClickEvent(() =>
		{
			SoundManager.GetInstance().Play("common_click", 1);
			Hide();
		});
	}

	public static LikeWindow GetInstance()
	{
		if (_instance == null)
		{
			// Instantiate runs Awake, which already sets _instance. Deactivating the new copy
			// keeps it hidden until Show.
			_instance = (Instantiate(PrefabAssetManager.Load("Local/CommonUI/LikeWindow", typeof(GameObject), false)) as GameObject).GetComponent<LikeWindow>();
			_instance.gameObject.SetActive(false);
		}
		return _instance;
	}

	public void Show()
	{
		isShow = true;
		gameObject.SetActive(true);
	}

	public void Hide()
	{
		isShow = false;
		gameObject.SetActive(false);
	}
}
