using UnityEngine;

/// <summary>
/// Empty behaviour; it only forces an AudioSource onto its object.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class ZombieBeAttackSound : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
