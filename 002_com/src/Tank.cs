/*
 * Turret that tracks zombies inside its Obstacle's attack region, keeps its head aimed at the
 * current target, and fires at a randomly chosen tracked zombie on each cooldown. A shot plays
 * sound, spawns an explosion, shows smoke that hides itself when its animation ends, recoils the
 * head, and hurts nearby zombies. Update refreshes tracking every frame before checking the
 * cooldown.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Tank : BaseMonoBehaviour
{
    public GameObject head;
    public SpriteAnimation smoke;



    private Obstacle _obs;
    private List<Zombie> _zombies;
    private Zombie _target;
    private float _t;


    private void Awake()
    {
        _zombies = new List<Zombie>();

        _obs = GetComponent<Obstacle>();

        smoke.delegateSequenceEnd = delegate(string a)
        {
            smoke.gameObject.SetActive(false);

        };
    }
    // Use this for initialization
    void Start()
    {
        _t = Time.time;
    }


    private void UpdateZombies()
    {
        var temp=ZombieSystemManager.instance.zombieList;
        // Because of the breaks, at most one zombie is added to or removed from tracking per
        // frame.
        for (int i = 0; i < temp.Count; i++)
        {
            if (Vector2.Distance(transform.position, temp[i].transform.position) < _obs.attackRegion)
            {
                if (!_zombies.Contains(temp[i]))
                {
                    _zombies.Add(temp[i]);
                    break;
                }
            }
            else
            {
                if (_zombies.Contains(temp[i]))
                {
                    _zombies.Remove(temp[i]);
                    break;
                }
            }
        }

        // Drops tracked zombies whose GameObject has been deactivated.
        for (int j = 0; j < _zombies.Count; j++)
        {
            Zombie zTemp = _zombies[j];
            if (!zTemp.gameObject.activeSelf)
            {
                _zombies.Remove(zTemp);
            }
        }

        if (_target != null)
        {
            head.transform.up = _target.Position -Position;
        }
    }

    private void CheckZombie()
    {
        if (_zombies.Count == 0)
        {
            _target = null;
            return;
        }

        // Random.Range with ints excludes the upper bound, so any index from 0 to Count-1 can be
        // picked.
        _target = _zombies[Random.Range(0, _zombies.Count)];


        var temp = ZombieSystemManager.instance.zombieList;

        if (_target==null)
        {
            return;
        }
        //播放音效
        if (!SoundManager._isSoundClose)
        {
            audio.Play();
        }

        ExplosionPoolManager.instance.CreateExplosion(_target.transform.position, 80);


        smoke.gameObject.SetActive(true);
        StartCoroutine(MoveCorutine());

        for (int i = temp.Count - 1; i >= 0; i--)
        {
            // The splash hits every zombie within 80 units of the target, including the target
            // itself.
            if (Vector2.Distance(_target.transform.position, temp[i].transform.position) <= (80))
            {
                temp[i].Hurt(_obs.damage, BeAttackType.Hurl, HurtSource.Others);
            }
        }

    }

    /// <summary>
    /// Pulls the head 5 units back along its aim for two frames, forward for two, then resets its
    /// local position.
    /// </summary>
    private IEnumerator MoveCorutine()
    {
        for (int i = 0; i < 2; i++)
        {
            head.transform.position -= 5 * head.transform.up;
            yield return 0;
        }
        for (int i = 0; i < 2; i++)
        {
            head.transform.position += 5 * head.transform.up;
            yield return 0;
        }

        OnMoveComplete();
    }

    private void OnMoveComplete()
    {
        head.transform.localPosition = new Vector3(0f, 25f, 0f);
    }


    // Update is called once per frame
    void Update()
    {
        UpdateZombies();

      
        // With coolingTime 2, a shot is tried once more than 2 s have passed, and _t resets even
        // when no zombie was in range.
        if (Time.time-_t>_obs.coolingTime)
        {
            CheckZombie();
            _t = Time.time;
        }
    }
}
