/*
 * Declares Start and Update with empty bodies, so it adds no behaviour.
 */
using UnityEngine;

public class HalloweenUIManager : MonoBehaviour
{
	void Start ()
	{
	    
	}

	void Update ()
	{
	    
	}
}
