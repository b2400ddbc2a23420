using UnityEngine;

/// <summary>
/// The orthographic camera of the 2D UI, sized so that the design size (width by height, in world
/// units) fits the screen: its full height with FitType.Height, its full width with FitType.Width.
/// </summary>
[AddComponentMenu("2D/Camera 2D")]
public class Camera2D : SingletonMonoBehaviour<Camera2D>
{
	public enum FitType
	{
		Height,
		Width
	}
	
	public float width = 854;
	public float height = 480;
	public FitType fitType = FitType.Height;
	
	Camera _camera;
	
	public new Camera camera
	{
		get
		{
			if( _camera == null )
			{
				_camera = GetComponent<Camera>();
				if( _camera == null )
					_camera = gameObject.AddComponent<Camera>();
				Fit( _camera );
			}
			return _camera;
		}
	}
	
	
	protected override void Awake()
	{
		base.Awake();
		Fit( camera );
	}
	
	
	void Fit( Camera c )
	{
		c.orthographic = true;
		if( fitType == FitType.Height )
			c.orthographicSize = height / 2;
		else
			c.orthographicSize = width / 2 * Screen.height / Screen.width;
	}
}
