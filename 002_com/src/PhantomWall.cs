using UnityEngine;

/// <summary>
/// Has no behaviour yet: both lifecycle methods are empty.
/// </summary>
public class PhantomWall : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
