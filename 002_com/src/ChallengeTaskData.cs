/*
 * Holds one challenge task's ID, combo target and the gun's ID, quality and level, all set once
 * through the constructor.
 */
using UnityEngine;

public class ChallengeTaskData
{
    public int taskId;
    public int target;

    public int gunID;
    public int gunQuality;
    public int gunLevel;

    public ChallengeTaskData(int id, int target, int gunId, int quality, int level)
    {
        taskId = id;
        this.target = target;

        gunID = gunId;
        gunQuality = quality;
        gunLevel = level;
    }

}
