// Stand-in for the in-house exit dialog with an ad: it never has an ad to show.
using UnityEngine;

public class FTExitDialogAdLandscape : MonoBehaviour
{
	public bool Show()
	{
		return false;
	}

	public void Hide()
	{
		gameObject.SetActive(false);
	}
}
