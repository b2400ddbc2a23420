/*
 * Bobs a task icon between local y 0 and 15. Each time it reaches the bottom, it plays a light
 * sprite animation and a circle that grows and fades beneath it. Awake randomizes the start
 * direction and height so several icons fall out of step.
 */
using Kogarasi.WebView;
using UnityEngine;

public class HalloweenTaskAnimation : MonoBehaviour
{
	int _flag = 1;
	public GameObject bottomCircle;
	public GameObject taskIcon;
	public SpriteAnimation taskIconLight;
	void Awake()
	{
		var des = Random.Range(0, 2);

		if (des == 0)
		{
			_flag = -1;
		}
		else _flag = 1;

		// The integer Random.Range excludes its upper bound, so the start height is 1 to 14.
		taskIcon.transform.localPosition = new Vector3(0, Random.Range(1, 15), -3);

		if (taskIconLight != null)
		{
			// Stops the light at the end of its sequence, so it plays once per bounce.
			taskIconLight.delegateSequenceEnd = obj =>
			                                    {
			                                    	taskIconLight.Stop();
			                                    };}
		}

	void Play()
	{
		bottomCircle.SetActive(true);

		taskIconLight.gameObject.SetActive(true);
		taskIconLight.Play();

		iTween.ScaleTo(bottomCircle, new Vector3(2, 2, 1), 0.5f);
		// Each play snaps the circle to 0.3 scale and full white, then it grows toward 2 while
		// fading out over about half a second.
		bottomCircle.transform.localScale = new Vector3(0.3f, 0.3f, 1);
		bottomCircle.GetComponent<RectMesh>().Color = Color.white;
    	StartCoroutine(AnimationForCoroutine.RectMeshFadeOut(bottomCircle.transform, 0.55f, 1, 0));
	}

	void Update()
	{
		if (_flag == 1)
		{
			if (taskIcon.transform.localPosition.y >= 15)
			{
				_flag = -1;
			}
		}
		if (_flag == -1)
		{
			if (taskIcon.transform.localPosition.y <= 0)
			{
				Play();
				_flag = 1;
			}
		}
		// Moves at 20 units per second, in the direction _flag sets. The limits above read
		// localPosition, while this line changes the world position.
		taskIcon.transform.position += new Vector3(0, Time.deltaTime *20 * _flag, 0);
	}

}
