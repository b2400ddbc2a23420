/*
 * Doubles the damage of zombies entering its Obstacle's region and halves it when they leave,
 * while bobbing the bottom sprite 0.6 units per frame.
 */
using UnityEngine;

[RequireComponent(typeof(Obstacle))]
public class VirusBetaDiffuser : BaseMonoBehaviour
{

    public Sprite bottom;
    private int _flag = 1;

    private Obstacle _obs;

	// Use this for initialization
    void Awake()
    {
        _obs = GetComponent<Obstacle>();
        _obs.delegateOnZombieEnter = delegate(Zombie z)
        {
            z.damage = z.damage*2;
        };

        _obs.delegateOnZombieLeave = delegate(Zombie z)
        {
            z.damage = z.damage/2;
        };
    }
	// Update is called once per frame
	void Update () {

        // Direction flips above local y 45 and below 25, so the sprite swings between those
        // heights.
        if (bottom.transform.localPosition.y>45)
        {
            _flag = -1;
        }
        else if (bottom.transform.localPosition.y<25)
        {
            _flag = 1;
        }

        bottom.transform.position += new Vector3(0,0.6f*_flag,0);
	}
}
