/*
 * Damages every zombie in the obstacle's zombie list at once, each time the obstacle's cooling
 * time elapses.
 */
using UnityEngine;

/// <summary>
/// 电击炮
/// </summary>
[RequireComponent(typeof(Obstacle))]
public class BatteryShoke : BaseMonoBehaviour
{
    public TextureRegion[] images;
    public BulletCreater bulletCreater;
    public GameObject head;
    float _lastFireTime;
    float _coolingTime = 0.1f;
    Obstacle _obs;
    Zombie beAttack;

    void Awake()
    {
        _lastFireTime = Time.time;
        _obs = GetComponent<Obstacle>();
        _coolingTime = _obs.coolingTime;
    }

    void Update()
    {
        // Because the check is greater-or-equal, a cooling time of zero hits on every frame.
        if (Time.time - _lastFireTime >= _coolingTime)
        {
            _lastFireTime = Time.time;
            foreach (Zombie z in _obs.zombies)
            {
                z.Hurt(_obs.damage, BeAttackType.Normal, HurtSource.Others);
            }
        }
    }
}
