// Stand-in for the in-house exit dialog with an ad: it never has an ad to show, so its panel stays hidden.
using UnityEngine;

public class FTExitDialogAdLandscape : MonoBehaviour
{
	private void Awake()
	{
		gameObject.SetActive(false);
	}

	public bool Show()
	{
		return false;
	}

	public void Hide()
	{
		gameObject.SetActive(false);
	}
}
