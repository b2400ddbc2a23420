using UnityEngine;

/// <summary>
/// Pulsing marker. Scale grows from 0.5 to 1 over about one second, then resets, and alpha follows
/// the x scale.
/// </summary>
public class MissionPointAnimation : BaseMonoBehaviour {

	private RectMesh _rect;

	// Use this for initialization
	void Awake () {
		_rect = sprite.meshWrapper;
		transform.localScale = new Vector3(0.5f, 0.5f, 0f);
	}
	
	// Update is called once per frame
	void Update () {
		transform.localScale += new Vector3(0.5f * Time.deltaTime, 0.5f* Time.deltaTime, 0);
		if(transform.localScale.x >= 1f)
		{
			transform.localScale = new Vector3(0.5f, 0.5f, 0f);
		}
		_rect.Color = new Color(1f,1f,1f,transform.localScale.x);
	}
}
