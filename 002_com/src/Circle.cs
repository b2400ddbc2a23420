/*
 * Spins its object about Z at 200 degrees per second.
 */
using UnityEngine;

public class Circle : MonoBehaviour {
	void Update() {
		transform.Rotate(new Vector3(0, 0, 2f * Time.deltaTime * 100));
	}
}
