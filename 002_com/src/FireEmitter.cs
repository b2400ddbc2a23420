/*
 * Launches one rising particle every 60 frames from this object's emitter, and while any of its
 * particles sits at y 100 or higher, bursts 20 particles from the fireworks emitter each frame.
 */
using UnityEngine;

public class FireEmitter : MonoBehaviour
{
    public GameObject fireworks;
    private ParticleEmitter _fireworksEmitter;
    private void Awake()
    {
        _fireworksEmitter = fireworks.GetComponent<ParticleEmitter>();
    }
    // Update is called once per frame
    void Update()
    {
        if (Time.frameCount % 60 == 0)
        {
            particleEmitter.Emit(1);
        }

        Particle[] ps = particleEmitter.particles;
        for (int i = 0; i < ps.Length; i++)
        {
            if (ps[i].position.y >= 100)
            {
                _fireworksEmitter.Emit(20);
            }
        }
        particleEmitter.particles = ps;
    }
}
