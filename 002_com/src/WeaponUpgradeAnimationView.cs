/*
 * Plays the tech-upgrade effect. Play shows the small light; after 0.4 s it adds a star particle
 * burst, big smoke and four flying components, and after a further 0.6 s a run of light points.
 * Sequence-end delegates set in Awake hide each sprite animation when it finishes, and the small
 * light's end reveals the small smoke. Six light objects are created once in Awake and reused on
 * every play.
 */
using UnityEngine;
using System.Collections;

public class WeaponUpgradeAnimationView : MonoBehaviour 
{
	public SpriteAnimation bigSmoke;
	public SpriteAnimation smallSmoke;
	public GameObject[] components;
	public GameObject starAnimation;
	public GameObject prefabLight;
	public SpriteAnimation smallLight;

	private GameObject[] lightPoints = new GameObject[6];
	

	private void Awake()
	{
		CreateSmallLights();

		// initial animation delegate
		bigSmoke.delegateSequenceEnd = (a) =>
		{
			bigSmoke.gameObject.SetActive(false);
		};

		smallSmoke.delegateSequenceEnd = (a) =>
		{
			smallSmoke.gameObject.SetActive(false);
		};

		smallLight.delegateSequenceEnd = (a) =>
		{
			smallLight.gameObject.SetActive(false);
			smallSmoke.gameObject.SetActive(true);
		};
	}


	/// <summary>
	/// Each of the four components flies along a two-point path offset by a random integer rd from
	/// -100 to 99, with the second point twice as far sideways. All four are hidden after 0.5 s.
	/// </summary>
	private IEnumerator ShowCompoents()
	{
		for (int i = 0; i < 4; ++i)
		{
			float rd = Random.Range(-100, 100);
			Vector3[] path = new Vector3[]{new Vector3(rd-255, -60, -6), new Vector3(rd*2-255, -160, -6)};
			components[i].SetActive(true);
			components[i].transform.localPosition = new Vector3(0, 10, -2);
			components[i].transform.localRotation = Quaternion.Euler(new Vector3(1, 1, Random.Range(0, 360)));
			iTween.MoveTo(components[i], iTween.Hash("path", path, "time", 0.5f, "easetype", iTween.EaseType.linear));
		}


		yield return new WaitForSeconds(0.5f);

		for (int i = 0; i < 4; ++i)
		{
			components[i].SetActive(false);
		}
	}

	private void CreateSmallLights()
	{
		for (int i = 0; i < 6; ++i)
		{
			GameObject instance = (GameObject)Instantiate(prefabLight);
			instance.transform.parent = transform;

			lightPoints[i] = instance;
			instance.SetActive(false);
		}
	}

	private IEnumerator GenerateRandomLights()
	{
		int count = Random.Range(4, 6);

		// Shows the first four pooled lights one after another, each at a random position and
		// shrinking from scale 1.5 to 0 over 0.3 s.
		for (int i = 0; i < 4; ++i)
		{
			lightPoints[i].SetActive(true);
			lightPoints[i].transform.localScale = new Vector3(1.5f, 1.5f, 1);
			lightPoints[i].transform.localPosition = new Vector3(Random.Range(-100, 100), Random.Range(-50, 50), -4f);
			iTween.ScaleTo(lightPoints[i], new Vector3(0, 0, 1), 0.3f);
			yield return new WaitForSeconds(0.3f);
			lightPoints[i].SetActive(false);
		}
	}

	/// <summary>
	/// Runs for 2 s in total: 0.4 s, then 0.6 s, then 1 s.
	/// </summary>
	public IEnumerator Play()
	{
		SoundManager.GetInstance().Play("tec_upgrade_button", 1);

		gameObject.SetActive(true);

		smallLight.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.4f);

		starAnimation.SetActive(true);
		starAnimation.particleSystem.Play();
		bigSmoke.gameObject.SetActive(true);

		StartCoroutine(ShowCompoents());

		SoundManager.GetInstance().Play("upgrade", 1);

		yield return new WaitForSeconds(0.6f);
		StartCoroutine(GenerateRandomLights());

		yield return new WaitForSeconds(1);
	}
}
