/// <summary>
/// Plain data for one challenge task: id, target, reward, and gun id, level and quality. The
/// constructor takes level before quality.
/// </summary>
public class ChallengeTaskItem
{
    public int taskId;
    public int target;
    public int gunID;
    public int gunQuality;
    public int gunLevel;
    public int reward;

    public ChallengeTaskItem(int id, int target, int gunId, int level, int quality, int rewardNum)
    {
        taskId = id;
        this.target = target;
        gunID = gunId;
        gunQuality = quality;
        gunLevel = level;
        reward = rewardNum;
    }
}
