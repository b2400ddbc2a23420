/*
 * Serializable description of one zombie group: a group id, a start time, a string id and
 * per-entry lists for regions, types, armor, indexes, appearance rates, ids, amounts and min/max
 * delta times. Reset empties every per-entry list and zeroes the start time, keeping groupID and
 * id.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Unity needs this attribute to save the class inside the groups list of ScriptableZombieRefresh.
/// </summary>
[System.Serializable]
public class ZombieGroup
{
	#region Fields
	[SerializeField]
	private int _groupID;
	[SerializeField]
	private float _startTime;
    [SerializeField]
    private string _id;
	[SerializeField]
	private List<ZombieRegion> _zombieRegions = new List<ZombieRegion>();
	[SerializeField]
    private List<ZombieType> _zombieTypes = new List<ZombieType>();
    [SerializeField]
    private List<ZombieArmor> _zombieArmors = new List<ZombieArmor>();
	[SerializeField]
	private List<int> _zombieIndexs = new List<int>();
    [SerializeField]
    private List<float> _zombieAppearRate = new List<float>();
    [SerializeField]
    private List<string> _IDs = new List<string>();
	[SerializeField]
	private List<int> _amounts = new List<int>();
    /// <summary>
    /// These two lists are public fields with no private backing, but Reset clears them along with
    /// the rest.
    /// </summary>
    public List<int> minDeltaTime=new List<int>();
    public List<int> maxDeltaTime = new List<int>();
    #endregion
    #region Methods
    public void Reset()
    {
        _zombieRegions.Clear();
        _zombieTypes.Clear();
        _zombieIndexs.Clear();
        _zombieArmors.Clear();
        _zombieAppearRate.Clear();
        _amounts.Clear();
        minDeltaTime.Clear();
        maxDeltaTime.Clear();
        _IDs.Clear();
        _startTime = 0;
    }
    #endregion
    #region Properties
    public int groupID
    {
        get { return _groupID; }
        set { _groupID = value; }
    }

    public float startTime
    {
        get { return _startTime; }
        set { _startTime = value; }
    }
    
	/// <summary>
	/// The list setters replace the stored reference, so a list passed in is shared with the
	/// caller, not copied.
	/// </summary>
	public List<ZombieRegion> zombieRegions
	{
			get { return _zombieRegions; }
			set { _zombieRegions = value; }
	}
	
	public List<ZombieType> zombieTypes
	{
			get { return _zombieTypes; }
			set { _zombieTypes = value; }
	}

    public List<ZombieArmor> zombieArmor
    {
        get { return _zombieArmors; }
        set { _zombieArmors = value; }
    }
	
	public List<int> zombieIndex
	{
			get { return _zombieIndexs; }
			set { _zombieIndexs =value; }
	}

    public string id
    {
        get { return _id; }
        set { _id = value; }
    }
    public List<string> IDs
    {
        get { return _IDs; }
        set { _IDs = value; }
    }

	public List<int> amounts
	{
		get { return _amounts; }
		set { _amounts = value; }
	}

    public List<float> zombieAppearRate
    {
        get { return _zombieAppearRate; }
        set { _zombieAppearRate = value; }
    }
    #endregion
}
