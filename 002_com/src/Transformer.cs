using UnityEngine;

public class Transformer : MonoBehaviour
{
    public GameObject leaf;
    void Awake()
    {

    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Spins 10 degrees per frame, so the speed depends on the frame rate.
        leaf.transform.Rotate(new Vector3(0,0,10));
    }

}
