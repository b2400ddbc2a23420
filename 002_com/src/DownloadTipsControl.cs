using UnityEngine;

/// <summary>
/// Progress bar of an asset pack download. Progress 1 (the start and the end of a download)
/// hides it; below 1 it shows the bar at that fill with the text.
/// </summary>
public class DownloadTipsControl : MonoBehaviour
{
	public GameObject bar;
	public NativeTextSprite progressText;

	private static DownloadTipsControl _instance;

	public static DownloadTipsControl instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = (Instantiate(PrefabAssetManager.Load("Local/CommonUI/DownloadTips", typeof(GameObject), false)) as GameObject).GetComponent<DownloadTipsControl>();
			}
			return _instance;
		}
	}

	void Awake()
	{
		_instance = this;
		DontDestroyOnLoad(gameObject);
	}

	public void Show(Vector2 position, float progress, string text)
	{
		if (progress >= 1f)
		{
			gameObject.SetActive(false);
			return;
		}
		gameObject.SetActive(true);
		transform.position = new Vector3(position.x, position.y, -420);
		bar.transform.localScale = new Vector3(progress, 1, 1);
		progressText.text = text;
	}
}
