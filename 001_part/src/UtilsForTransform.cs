using UnityEngine;

/// <summary>
/// Sets one coordinate of a transform. As in Utils, a name without "Local" means world space.
/// </summary>
public static class UtilsForTransform
{
	public static void SetLocalScaleX( this Transform transform, float x )
	{
		Vector3 s = transform.localScale;
		transform.localScale = new Vector3( x, s.y, s.z );
	}
	
	
	public static void SetX( this GameObject obj, float x )
	{
		Vector3 p = obj.transform.position;
		obj.transform.position = new Vector3( x, p.y, p.z );
	}
	
	
	public static void SetZ( this GameObject obj, float z )
	{
		Vector3 p = obj.transform.position;
		obj.transform.position = new Vector3( p.x, p.y, z );
	}
}
