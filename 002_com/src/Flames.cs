using UnityEngine;

/// <summary>
/// Has no behaviour and only serves as a marker component.
/// </summary>
public class Flames : MonoBehaviour
{
    void Awake()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
