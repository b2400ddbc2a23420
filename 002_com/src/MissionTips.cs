/*
 * Unity component whose Start and Update hooks have empty bodies, so it adds no behaviour.
 */
using UnityEngine;

public class MissionTips : MonoBehaviour
{
    void Start()
    {

    }
	
	void Update()
    {
	
	}
}
