/*
 * Boosts nearby attack devices when placed and reverses the boost when this device is destroyed.
 * Awake takes MapData's obstacle list and registers the undo handler on its own Obstacle. Start
 * then runs Strengthen once, so only attack devices present at that moment are boosted. Oil scales
 * cooling time by a percentage, and every other type multiplies damage.
 */
using UnityEngine;
using System.Collections.Generic;

public class StrengthDevice : BaseMonoBehaviour
{


    public StrengthenType strengthenType;

    private Obstacle _obs;
    private Zombie beAttack;

    private List<Obstacle> _obstacles;
    /// <summary>
    /// Holds every attack device on the map, not just those in range, so the distance check is
    /// repeated both when boosting and when undoing.
    /// </summary>
    private List<Obstacle> _effectObstacles;

    #region unity method

    private void Awake()
    {
        _effectObstacles = new List<Obstacle>();
        _obstacles = MapData.instance.obstacles;
        _obs = GetComponent<Obstacle>();

        // Undo uses the same attackRegion as the boost, so every boosted device gets restored
        // exactly.
        _obs.delegateOnDestroy = () =>
        {
            foreach (var item in _effectObstacles)
            {
                if (item == null)
                {
                    continue;
                }
                if (strengthenType == StrengthenType.Oil)
                {
                    if (Vector2.Distance(Position,item.Position)<_obs.attackRegion)
                    {
                        // Inverse of the Oil boost: with damage 50, a cooling time that was scaled
                        // from 2 to 1 returns to 2.
                        item.coolingTime = item.coolingTime/(_obs.damage/100f);
                    }
                }
                else
                {
                    if (Vector2.Distance(Position, item.Position) < _obs.attackRegion)
                    {
                        item.damage = item.damage/_obs.damage;
                    }
                }
            }
        };

    }

    private void Start()
    {
        Strengthen();
    }
    #endregion

    #region private method
    /// <summary>
    /// Every type collects the attack devices. Damage is multiplied by the device's own damage
    /// value, e.g. 10 times 3 gives 30.
    /// </summary>
    private void Strengthen()
    {
        foreach (var item in _obstacles)
        {
            switch (strengthenType)
            {
                case StrengthenType.Electric:
                case StrengthenType.Miner:
                case StrengthenType.Metal:
                case StrengthenType.Oil:
                    if (item.obstacleData.deviceCategory==DeviceCategory.Attack)
                    {
                        _effectObstacles.Add(item);
                    }
                    break;
                default:
                    break;
            }
        }


        foreach (var item in _effectObstacles)
        {
            if (item == null)
            {
                continue;
            }
            if (strengthenType==StrengthenType.Oil)
            {
                if (Vector2.Distance(Position, item.Position)< _obs.attackRegion)
                {
                    // Oil treats its own damage as a percent: damage 50 halves cooling time, so 2
                    // s becomes 1 s, while 200 doubles it.
                    item.coolingTime = item.coolingTime * (_obs.damage / 100f);
                }
            }
            else
            {
                if (Vector2.Distance(Position, item.Position) < _obs.attackRegion)
                {
                    item.damage =item.damage * _obs.damage;
                }
            }
        }
    }
    #endregion
    /// <summary>
    /// Oil changes cooling time, and Electric, Miner and Metal all multiply damage in the same way.
    /// </summary>
    public enum StrengthenType
    {
        Electric,
        Miner,
        Metal,
        Oil

    };
}
