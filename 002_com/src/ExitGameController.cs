/*
 * Keeps one exit controller alive across scene loads, creating it from a prefab on first request,
 * and toggles an exit dialog, falling back to a quit confirmation when that dialog does not show.
 */
using UnityEngine;
using System;

public class ExitGameController : MonoBehaviour
{
	public FTExitDialogAdLandscape exitWindow;
	private static ExitGameController _instance;

	void Awake ()
	{
		_instance = this;
		DontDestroyOnLoad (this.gameObject);
	}

	public static ExitGameController GetInstance ()
	{
		if (_instance == null) {
			_instance = ((GameObject)Instantiate (
				PrefabAssetManager.Load ("Local/CommonUI/ExitController", typeof (GameObject), false))
				).GetComponent<ExitGameController> ();
			_instance.transform.position = new Vector3 (0f, 0f, -490f);
		}

		return _instance;
	}

	private static Action aie;

	/// <summary>
	/// Shows the exit window.
	/// </summary>
	public void ShowExitWindow ()
	{
		// Exit page is showing now.
		if (exitWindow.gameObject.activeSelf) {
			exitWindow.Hide ();
			return;
		}

		// When Show returns false, the confirm window's accept action quits the application.
		if (exitWindow.Show ()  == false) {
			ConfirmWindow.GetInstance ().InitialWindow (StaticData.textSettings.QUIT_TIPS, delegate() {
				Application.Quit(); 
			}, null, null, false);	
		}
	}
}
