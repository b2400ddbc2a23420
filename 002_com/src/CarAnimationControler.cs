/*
 * Flickers car lights from Awake onward: every 1.2 seconds each light group is switched off and
 * one random light in it is switched back on.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CarAnimationControler : MonoBehaviour
{
    public List<GameObject> lightBig;
    public List<GameObject> lightFire;

    void Awake()
    {
        StartCoroutine(RandomAnimationCorutine());
    }

    IEnumerator RandomAnimationCorutine()
    {
        while (true)
        {
            for (int i = 0; i < 4; i++)
            {
                lightFire[i].SetActive(false);
            }
            // Integer Random.Range excludes its upper bound, so this picks index 0 to 3, and 0 or
            // 1 for the big lights below.
            lightFire[Random.Range(0, 4)].SetActive(true);
            for (int i = 0; i < 2; i++)
            {
                lightBig[i].SetActive(false);
            }
            lightBig[Random.Range(0, 2)].SetActive(true);
            yield return new WaitForSeconds(1.2f);
        }
    } 

	// Update is called once per frame
	void Update ()
    {
	
	}
}
