using UnityEngine;

/// <summary>
/// With enableScaleFit, scales its object at Start by the part of the screen that the camera shows
/// beyond the design size of Camera2D, on each axis, so that what covers the design size covers
/// the screen.
/// </summary>
[AddComponentMenu("2D/Screen Fit")]
public class ScreenFit : BaseMonoBehaviour
{
	public bool enableScaleFit;
	
	void Start()
	{
		if( !enableScaleFit )
			return;
		Camera2D c = Camera2D.instance;
		float h = c.camera.orthographicSize * 2;
		float w = h * Screen.width / Screen.height;
		Vector3 s = transform.localScale;
		transform.localScale = new Vector3( s.x * Mathf.Max( 1, w / c.width ), s.y * Mathf.Max( 1, h / c.height ), s.z );
	}
}
