/*
 * Adds -5 to each rain particle's vertical velocity every frame, decays horizontal velocity by 0.5
 * × vx × deltaTime, and zeroes velocity at y -300 or below.
 */
using UnityEngine;

public class Rain : MonoBehaviour
{


    void Awake()
    {

    }

    // Update is called once per frame
    void Update()
    {
        Particle[] ps= particleEmitter.particles;
        for (int i = 0; i < ps.Length; i++)
        {
            if (ps[i].position.y<=-300)
            {
                ps[i].velocity = Vector3.zero;
            }
            ps[i].velocity+=new Vector3(-0.5f*Time.deltaTime* ps[i].velocity.x, -5,0);
        }
        particleEmitter.particles = ps;
    }
}
