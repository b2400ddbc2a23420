/*
 * Pulses a mesh by passing its color plus a per-frame alpha step to SetObjectColor, with the
 * step's sign flipping between bounds of about 0.4 and 1.1.
 */
using UnityEngine;

public class TouchToContinueView : MonoBehaviour
{
    private RectMesh _rectmesh;

    private float _alpha;

    private float to = 0.4f;

    private float speed = 0.5f;

    private void Awake()
    {
        _rectmesh = GetComponent<RectMesh>();
        _rectmesh.Color = new Color(1f, 1f, 1f, 1f);
        _alpha = 1f;
    }

    private void Update()
    {
        // _alpha holds the direction. It turns negative once the mesh alpha reaches 1.1 and
        // positive once it drops to the value of to (0.4), and speed scales the step per second.
        if (_rectmesh.Color.a >= 1.1f)
        {
            _alpha = -1f;
        }
        if (_rectmesh.Color.a <= to)
        {
            _alpha = 1f;
        }
        AnimationForCoroutine.SetObjectColor(transform, _rectmesh.Color + new Color(0.7f, 1f, 1f, _alpha * Time.deltaTime * speed));
    }

}
