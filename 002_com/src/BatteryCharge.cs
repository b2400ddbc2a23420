/*
 * Moves two body parts in opposite directions each frame, bouncing the left one between local x of
 * -20 and -15. The loop is a coroutine started in Awake and runs while _isfull is false.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 电池工厂
/// </summary>
public class BatteryCharge : MonoBehaviour {
    public GameObject bodyLeft;
    public GameObject bodyRight;
    public GameObject eyes;
    public GameObject wave;
    public GameObject upLight;
    public TextureRegion[] upLightTex;
    private Obstacle _obs;
    private float _t;
    private int _flag = 0;
    private bool _isfull;

    void Awake()
    {
        _obs = GetComponent<Obstacle>();
        StartCoroutine(BeginCollection());
    }

    private IEnumerator BeginCollection()
    {
        while (!_isfull)
        {
            // Direction changes only outside the band. _flag starts at 0, so a part that starts
            // inside the band stays still.
            if (bodyLeft.transform.localPosition.x > -15)
                _flag = -1;
            else if (bodyLeft.transform.localPosition.x < -20)
                _flag = 1;
                bodyLeft.transform.position += new Vector3(_flag, 0, 0);
                bodyRight.transform.position -= new Vector3(_flag, 0, 0);
                yield return 0;
        }
    }


    void OnDestroy()
    {
         
    }
}
