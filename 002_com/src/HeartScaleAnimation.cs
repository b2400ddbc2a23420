/*
 * Adds a heartbeat-like emphasis to the object. ScaleSelf creates a half-transparent copy of this
 * sprite as a child if none exists and scales that copy in from 1.7 times, elastic and looping.
 * After animationTime it scales the object itself to toScale over 0.2 s. When that scale ends,
 * OnEnd stops and hides the copy, and Update keeps the copy's image region matching the sprite's
 * while both exist.
 */
using System.Collections;
using Kogarasi.WebView;
using UnityEngine;

public class HeartScaleAnimation : BaseMonoBehaviour
{
	public float fromScale = 1;
	public float toScale = 1.5f;
	public float animationTime = 0.8f;
	public float lifeTime = 0.2f;
	public float loopTime = 2;

	[SerializeField]
	private Sprite fadeBody;

	void Awake()
	{

	}

	private void CreateFadeBody( TextureRegion region)
	{
		// Creates the copy only once; later calls reuse it, including a fadeBody assigned in the
		// inspector.
		if (fadeBody == null)
		{
			fadeBody = Sprite.CreateSprite(region);
			fadeBody.transform.parent = transform;
			fadeBody.transform.localPosition = Vector3.zero;
			fadeBody.transform.localScale = new Vector3(1f, 1f, 1f);
			fadeBody.meshWrapper.Color = new Color(1, 1, 1, 0.5f);
		}
	}

	public IEnumerator ScaleSelf()
	{
		if (sprite != null)
		{
			CreateFadeBody(sprite.imageRegion);
		}

		// The current scale is the base, so toScale and the 1.7 factor are relative to it. With
		// base 2 and toScale 1.5, the object ends at 3.
		float toX = transform.localScale.x;
		float toY = transform.localScale.y;

		// Needs either a non-null sprite or an inspector-assigned fadeBody; otherwise fadeBody is
		// null here.
		fadeBody.gameObject.SetActive(true);
		fadeBody.transform.localScale = new Vector3(1, 1, 1);

		iTween.ScaleFrom(fadeBody.gameObject, iTween.Hash("scale", new Vector3(1.7f * toX, 1.7f * toY, 1), "time", animationTime/2, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.loop));

		// iTween calls OnEnd by name as its oncomplete message once this scale finishes.
		iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(toScale*toX, toScale*toY, 1), "delay", animationTime, "time", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", "OnEnd"));
		
		// The coroutine ends as the object starts growing, not when it finishes.
		yield return new WaitForSeconds(animationTime);
	}
	
	void OnEnd()
	{
		iTween.Stop(fadeBody.gameObject);
		fadeBody.gameObject.SetActive(false);
	}


	void Update()
	{
		if (sprite != null && fadeBody != null)
		{
			fadeBody.SetImageRegion(sprite.imageRegion);
		}
	}
}
