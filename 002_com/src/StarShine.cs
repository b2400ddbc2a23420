/*
 * On Awake, spawns two copies of the star particle prefab as children at fixed offsets. Each copy
 * gets its own random start delay of 0 to 3.5 s, so the sparkles fall out of step.
 */
using UnityEngine;


public class StarShine : MonoBehaviour {
	public GameObject starParticle;
	

	void Awake()
	{
		Initial();
	}

	void Initial()
	{
		var delay = Random.Range(0, 3.5f);
		var starParticle1 = (GameObject)Instantiate(starParticle);
		starParticle1.particleSystem.startDelay = delay;
		starParticle1.transform.parent = transform;
		starParticle1.transform.localPosition = new Vector3(-12, 1.5f, -100);

		var star2 = (GameObject)Instantiate(starParticle);
		star2.particleSystem.startDelay = Random.Range(0, 3.5f);
		star2.transform.parent = transform;
		star2.transform.localPosition = new Vector3(7, -11, -100);

		// Both copies are told to play at once; their start delays stagger the actual emission.
		starParticle1.particleSystem.Play();
		star2.particleSystem.Play();
	}
}
