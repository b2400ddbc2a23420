/*
 * Spins the object around z at speed degrees per second. When enableFade is set, it also ramps the
 * RectMesh alpha by one per second, reversing direction once alpha passes 0 or 1.
 */
using UnityEngine;

public class LightRotateAnimation : MonoBehaviour {
	private RectMesh _mesh;
	public int speed = 60;
	public bool enableFade = true;
	int _flag = 1;

	void Awake()
	{
		_mesh = GetComponent<RectMesh>();
		// Replaces any inspector value with 60.
		speed = 60;
	}

	void Update ()
	{
		transform.Rotate(new Vector3(0, 0, Time.deltaTime * speed));
		if (_mesh.Color.a < 0)
		{
			_flag = 1;
		}
		else if (_mesh.Color.a > 1)
		{
			_flag = -1;
		}
		if (enableFade)
		{
			_mesh.Color += new Color(0, 0, 0, Time.deltaTime*_flag);
		}
		
	}
}
