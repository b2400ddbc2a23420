/*
 * Scrolls the object left 20 units per second and resets its local position once its world x
 * reaches -854.
 */
using UnityEngine;


public class RoadAnimation : MonoBehaviour
{
    private void Update()
    {
        if (base.transform.position.x <= -854f)
        {
            base.transform.localPosition = new Vector3(0f, 0f, -1f);
        }
        else
        {
            base.transform.Translate(new Vector3(-20f * Time.deltaTime, 0f, 0f));
        }
    }
}
