// Scene-only scripts of the start's scene table, standing in for the plain buttons that the scene files held
// where the game's code names no opener.
using System;
using UnityEngine;

namespace Player
{
	/// <summary>A plain button that opens a window of the scene: a tap calls the window's Show().</summary>
	[RequireComponent(typeof(TouchableObject))]
	public class WindowButton : MonoBehaviour
	{
		public MonoBehaviour window;

		void Awake()
		{
			GetComponent<TouchableObject>().SetClickEvent(() => window.GetType().GetMethod("Show", Type.EmptyTypes).Invoke(window, null));
		}
	}

	/// <summary>The lobby's upgrade switch: a tap turns the buildings' upgrade mode on, the next off.</summary>
	[RequireComponent(typeof(TouchableObject))]
	public class UpgradeSwitch : MonoBehaviour
	{
		bool _isOn;

		void Awake()
		{
			GetComponent<TouchableObject>().SetClickEvent(() => MenuController.SetUpgradeStatus(_isOn = !_isOn));
		}
	}
}
