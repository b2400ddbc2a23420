using UnityEngine;

/// <summary>
/// Red dot at the top right corner of a button, made on first Show.
/// </summary>
public class RedPointView : MonoBehaviour
{
	public GameObject point;

	public void Show()
	{
		if (point == null)
		{
			point = Instantiate(PrefabAssetManager.Load("Local/CommonUI/RedPoint", typeof(GameObject), false)) as GameObject;
			point.transform.parent = transform;
			point.transform.localPosition = new Vector3(30, 30, -1);
		}
		point.SetActive(true);
	}

	public void Hide()
	{
		if (point != null)
		{
			point.SetActive(false);
		}
	}
}
