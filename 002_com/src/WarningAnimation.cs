/*
 * Rocks the object around z between limits set by angle. After each swing to the negative limit
 * and back past zero, it snaps upright, stops rocking and pulses its scale to 1.2 times. Update
 * drives the rotation; ChangeScale clears _needScale and restarts the motion through _flag.
 */
using UnityEngine;
using System.Collections;

public class WarningAnimation : MonoBehaviour {

    private bool _needScale;
    public float angle = 20;
    private int _flag = -1;
    private float _scale;
	public float speed = 100;
	void Awake()
	{
	    transform.rotation = Quaternion.Euler(Vector3.zero);

        // Captures the base scale once; the pulse grows to 1.2 times this and returns to it.
        _scale = transform.localScale.x;
	}

    IEnumerator ChangeScale()
    {
        // Cleared so the pulse does not repeat when rocking resumes above zero.
        _needScale = false;
        yield return new WaitForSeconds(0.2f);
        iTween.ScaleTo(this.gameObject, new Vector3(1.2f*_scale, 1.2f* _scale, 1), 0.6f);
        yield return new WaitForSeconds(0.4f);
        iTween.ScaleTo(this.gameObject, new Vector3( _scale, _scale, 1), 0.2f);
        yield return new WaitForSeconds(0.5f);

        // Rocking resumes about 1.1 s after the pulse starts, which is 0.2 + 0.4 + 0.5 s.
        _flag = 1;
    }

    void Update () {
	    // Compares the quaternion's z component, which is sin(θ/2), not degrees. With angle 20 the
	    // limit 20/180 ≈ 0.111 is reached near 12.8 degrees.
	    if (transform.rotation.z > angle/180f)
	    {
	        _flag = -1;
	    }
	    else if (transform.rotation.z < -1*angle/180f)
	    {
	        _needScale = true;
	        _flag = 1;
	    }
        else if (transform.rotation.z > 0 && _needScale)
        {
            transform.rotation = Quaternion.Euler(Vector3.zero);
            // Rotation stays at zero while ChangeScale runs.
            _flag = 0;

            StartCoroutine(ChangeScale());
            
        }

		transform.Rotate(new Vector3(0, 0, _flag * speed * Time.deltaTime));
	}
}
