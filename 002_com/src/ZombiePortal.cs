/*
 * Plays the portal's entrance, then spawns zombies forever. When the appear animation ends, it
 * swaps to the follow-up animation and starts OpenDoor. Once ZombieSystemManager reports that
 * zombie creation is on, Update starts CreateZombies a single time.
 */
using UnityEngine;
using System.Collections;

public class ZombiePortal : MonoBehaviour
{
    public int coolingTime;
    public int amountPerTime;

    public GameObject body;
    public GameObject door;
    public Sprite smoke;
    public SpriteAnimation appearAnimation;
    public SpriteAnimation animationAfterAppear;


    private Obstacle _obs;

    private bool _beginCreate;
    void Awake()
    {
        _obs = GetComponent<Obstacle>();
        appearAnimation.delegateSequenceEnd = delegate(string a)
        {
            appearAnimation.gameObject.SetActive(false);
            animationAfterAppear.gameObject.SetActive(true);
            StartCoroutine(OpenDoor());
        };

        animationAfterAppear.delegateSequenceEnd = delegate(string a)
        {
            animationAfterAppear.gameObject.SetActive(false);
        };
    }

    private IEnumerator OpenDoor()
    {
        body.SetActive(true);
        door.SetActive(true);
        // Slides the door up 2 units per frame until its local y reaches 65, then fades the smoke
        // in from alpha 0 by 0.01 per frame, taking about 100 frames.
        while (door.transform.localPosition.y<65)
        {
            door.transform.Translate(new Vector3(0,2,0)); ;
            yield return 0;
        }

        smoke.gameObject.SetActive(true);
        smoke.meshWrapper.Color =new Color(1,1,1,0);
        while (smoke.meshWrapper.Color.a < (1))
        {
            smoke.meshWrapper.Color += new Color(0,0,0,0.01f);
            yield return 0;
        }
    }

    private IEnumerator CreateZombies()
    {
        while (true)
        {
            // Each spawn waits its own coolingTime, so with coolingTime 3 a Witch_1012 appears
            // every 3 s whatever amountPerTime is.
            for (int i = 0; i < amountPerTime; i++)
            {
                ZombieAppear.Instance.AppearZombieByPosition(transform.position, ZombieType.Witch_1012, 1);
                yield return new WaitForSeconds(coolingTime);
            }
        }
    }

    void Update()
    {
        if (ZombieSystemManager.instance.isZombieCreateing && !_beginCreate)
        {
            // The flag stops later frames from launching a second spawn coroutine.
            _beginCreate = true;
            StartCoroutine(CreateZombies());
        }
    }
}
