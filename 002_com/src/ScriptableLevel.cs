/*
 * Describes one level as a Unity ScriptableObject asset: id, goal count, name, help and ammo
 * flags, mission type, rewards and weather settings, mostly as serialized private fields behind
 * public properties. The weather getters replace missing or empty lists with four defaults. The id
 * methods treat the id as decimal digits for series, chapter and level and step backwards or
 * forwards. GetNextLevelID also caps its result at MissionData's unlocked level and may raise
 * GameGlobal.currentSeries.
 */
using UnityEngine;
using System.Collections.Generic;

public enum LevelType
{
    Kill_Mission,
    Protect_Mission,
    Endless_Mission,
    SavePerson_Mission,
    Boss_Misson,
    Time_Mission
};

public enum TaskType
{
    KeyMission,
    EventMission,
    ChanllengeMission,
    RandomMission,
    EndlessMission,
}

public enum BonusType
{
    none,
    exp,
    coins,
    point
}

public class ScriptableLevel : ScriptableObject
{
    /// <summary>
    /// The id methods read this value by digits: id % 100000 / 1000 is the series, the hundreds
    /// digit is the chapter and the units digit is the level, so 101203 is series 1, chapter 2,
    /// level 3.
    /// </summary>
    [SerializeField]
    int     _id;
    /// <summary>
    /// These are kept separately from _id, and the id methods recompute their indices from the id
    /// digits instead of reading these fields.
    /// </summary>
    public  int seiresIndex;
    public  int chapterIndex;
    public  int mapIndex;
    public  int costWP;
    public List<int> rewardIDs;
    public int firstRewardID;

    public int id
    {
        get
        {
            return _id;
        }
        set
        {
            _id = value;
        }
    }

    [SerializeField]
    int _targetAmount;

    public int targetAmount
    {

        get
        {
            return _targetAmount;
        }
        set
        {
            _targetAmount = value;
        }
    }

    [SerializeField]
    string _name;

    public string levelName
    {
        get
        {
            return _name;
        }
        set
        {
            _name = value;
        }
    }

    [SerializeField]
    List<int> _targetsID;

    [SerializeField]
    bool _noHelp;
    
    [SerializeField]
    bool _limitedBullet;
    
    [SerializeField]
    LevelType _levelType;
    
    [SerializeField]
    public TaskState taskState;

    public bool noHelp
    {
        get
        {
            return _noHelp;
        }
        set
        {
            _noHelp = value;
        }
    }

    public bool limitedBullet
    {
        get
        {
            return _limitedBullet;
        }
        set
        {
            _limitedBullet = value;
        }
    }

    public LevelType levelType
    {
        get
        {
            return _levelType;
        }
        set
        {
            _levelType = value;
        }
    }

    public List<int> targetsID
    {
        get
        {          
            return _targetsID;            
        }
        set
        {
            _targetsID = value;
        }
    }

    public string                       description;
    public int                          expAmount;
    public TaskType                     missionType;
    public BonusType                    bonus;
    public float                        bonusAmount;
    public int                          coins;
    public int                          diamonds;

    /// <summary>
    /// Has the same effect as assigning the public taskState field.
    /// </summary>
    public void SetTaskState(TaskState state)
    {
        taskState = state;
    }
    #region level data

    [SerializeField]
    bool _isAddWeather;
    public bool isAddWeather
    {
        get { return _isAddWeather; }
        set { _isAddWeather = value; }
    }

    [SerializeField]
    List<WeatherType> _weatherTypeList;

    [SerializeField]
    List<float> _weatherData;//每一个level的type可以有多个天气，每一个天气在该level下已数值的释放频率

    public List<float> weatherData
    {
        get
        {
            // A null or empty list is replaced with four zero frequencies, the same count as the
            // default weather types, and the replacement is stored for later reads.
            if (_weatherData == null || _weatherData.Count == 0)
            {
                _weatherData = null;
                _weatherData = new List<float>();
                _weatherData.Add(0f);
                _weatherData.Add(0f);
                _weatherData.Add(0f);
                _weatherData.Add(0f);
            }
            return _weatherData;
        }       
    }

    public List<WeatherType> weatherTypeList
    {
        get
        {
            // A null or empty list becomes the four defaults FogSand, FogWhite, Rain and Snow,
            // which are kept for later reads.
            if (_weatherTypeList == null || _weatherTypeList.Count == 0)
            {
                _weatherTypeList = null;
                _weatherTypeList = new List<WeatherType>();
                _weatherTypeList.Add(WeatherType.FogSand);
                _weatherTypeList.Add(WeatherType.FogWhite);
                _weatherTypeList.Add(WeatherType.Rain);
                _weatherTypeList.Add(WeatherType.Snow);
            }
            return _weatherTypeList;
        }
    }


    #endregion
    /// <summary>
    /// Steps back one level within a chapter; from level 1 it jumps to level 6 of the previous
    /// chapter, without checking series boundaries.
    /// </summary>
    public int GetPreviousLevelID()
    {
        int id = this.id;
        int levelIndex = this.id % 10;
        if (levelIndex == 1)
        {   
            // For example, 101201 + 5 - 100 gives 101106.
            id = id + 5 - 100;
        }
        else
        {
            id = id - 1;
        }
        return id;
    }

    /// <summary>
    /// Returns the id after the given one, treating each chapter as six levels and each series as
    /// seven chapters.
    /// </summary>
    public static int GetNextLevelID(int id)
    {
        int id_ = id;
        int levelIndex = id % 10;
        int chapterIndex = id % 1000 / 100;
        int seiresIndex = id % 100000 / 1000;
        // Level 6 or above wraps to level 1 of the next chapter, so 101106 leads to 101201.
        if (levelIndex >= 6)
        {
            levelIndex = 1;
            chapterIndex++;
        }
        else
        {
            levelIndex++;
        }
        // Chapter 8 wraps into the next series, so 101706 becomes series 2, chapter 1, level 1.
        if (chapterIndex > 7)
        {
            chapterIndex = 1;
            seiresIndex++;
            if (seiresIndex > 7)
            {
                // Past series 7 the input id is returned unchanged, which skips both the unlock
                // cap and the series counter.
                return id;
            }
        }
        // The id is rebuilt with a fixed leading 1 and a zero tens digit, so series 2, chapter 1,
        // level 1 gives 102101.
        id_ = 100000 + seiresIndex * 1000 + chapterIndex * 100 + levelIndex;
        // When the result is capped at the unlocked level id, the series counter branch below is
        // skipped.
        if(id_ > MissionData.GetUnlockedLevelID())
        {
            id_ = MissionData.GetUnlockedLevelID();
        }
        // Series counter rises only when the returned id actually enters the next series.
        else if (seiresIndex != id % 100000 / 1000)
        {
            GameGlobal.currentSeries++;
        }
        return id_;
    }
}
