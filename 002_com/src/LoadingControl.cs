/*
 * A lazily created single instance with no other state or behaviour.
 */
using UnityEngine;

public class LoadingControl {

	private static LoadingControl _instance = null;

	public static LoadingControl GetInstance() {
		if (_instance == null) {
			_instance = new LoadingControl();
		}
		return _instance;
	}
}
