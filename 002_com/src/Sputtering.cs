using UnityEngine;

/// <summary>
/// Has no behaviour yet: both lifecycle methods are empty.
/// </summary>
public class Sputtering : MonoBehaviour {
	
	// Use this for initialization
	void Awake () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
