using UnityEngine;

/// <summary>
/// Cubic Bezier curve through four control points.
/// </summary>
public class Bezier
{
	private Vector3 _p0, _p1, _p2, _p3;

	public Bezier(Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3)
	{
		_p0 = p0;
		_p1 = p1;
		_p2 = p2;
		_p3 = p3;
	}

	/// <summary>
	/// t runs from 0 (first point) to 1 (last point).
	/// </summary>
	public Vector3 GetPointAtTime(float t)
	{
		float u = 1 - t;
		return _p0 * (u * u * u) + _p1 * (3 * u * u * t) + _p2 * (3 * u * t * t) + _p3 * (t * t * t);
	}
}
