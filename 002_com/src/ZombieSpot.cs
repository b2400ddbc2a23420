/*
 * Spawns zombies from one map spot through a generator set by BindGenerator, using the spot info
 * and waves set by BindParams; both must be bound before any Start call. Normal play runs one
 * coroutine per wave, which waits for the wave's start time and then runs one coroutine per zombie
 * type, each spawning its amount with random gaps. The reward wave waits for the manager's
 * duringRewardWave flag, spawns random zombies until 42 seconds have passed, then kills all
 * zombies with an explosion and sets rewardWaveEnd. Endless mode spawns from the first wave and
 * sets addWaveSuccess, which Update watches to start the next round.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.lantevan.battle;

public class ZombieSpot : MonoBehaviour
{
	/// <summary>
	/// Gets the spot, type and ID and makes the zombie; the Zombie it returns is not used here.
	/// </summary>
	private System.Func<ZombieSpotInfo, ZombieType, string, Zombie> _generator;
	private ZombieSpotInfo _spotInfo;
	private SpotWaves _waves;

	private bool _addWaveSuccess = false;

	public System.Action delegateAddWave;

    private int _randomZombieIndex;

	#region StartPlay and StopPlay
	public ZombieSpotInfo spotInfo
	{
		get
		{
			return _spotInfo;
		}
	}

	public void StartGenerateZombie()
	{
		for(int i = 0; i < _waves.waves.Count; i++)
		{
			StartCoroutine(GenerateZombie(_spotInfo, _waves.waves[i]));
		}
	}
	
	public void StopGenerateZombie()
	{
		for( int i = 0; i < _waves.waves.Count; i++)
		{
			StopAllCoroutines();
		}
	}
	
	public void StartGenerateRewardWave()
	{
		StartCoroutine(GenertateRewardZombie(_spotInfo));
	}
	
	public void StartGenerateZombieEndless()
	{
		StartCoroutine(GenerateZombieEndless(_spotInfo, _waves));
	}
	
	public void BindGenerator(System.Func<ZombieSpotInfo, ZombieType, string, Zombie> zombieGenerator)
	{
		_generator = zombieGenerator;
	}
	
	public void BindParams(ZombieSpotInfo spotInfo, SpotWaves waves)
	{
		_spotInfo = spotInfo;
		_waves = waves;
	}
	#endregion
	
	#region generate
	/// <summary>
	/// Waits for the group's startTime, then runs each zombie type of the group at the same time,
	/// each in its own coroutine.
	/// </summary>
	IEnumerator GenerateZombie (ZombieSpotInfo spot, ZombieGroup currentGroup) 
	{
		yield return new WaitForSeconds(currentGroup.startTime);
	
		for(int i = 0;i < currentGroup.zombieTypes.Count; i++)
		{			
			StartCoroutine(GenerateGroupZombie(spot, currentGroup, i));
		}
	}
	
	IEnumerator GenerateGroupZombie (ZombieSpotInfo spot, ZombieGroup currentGroup, int i)
	{
		int count = 0;
		// amounts[i] counts attempts: count rises before the appear-rate roll, so a skipped zombie
		// still uses up one.
		while( count < currentGroup.amounts[i])
		{
			// Checks every frame and holds while more than 30 zombies are alive or the game is
			// over by count or by life.
			while( ZombieSystemManager.instance.zombieList.Count > 30 || GameFlag.GameOverByNum() || GameFlag.GameOverByLife()) 
			{
				yield return true;
			}

			count++;
			
			ZombieType type = currentGroup.zombieTypes[i];
			//Generate Zombie
			CountNum();
			// A missing rate or a rate of 1 always spawns. With a rate of 0.7, a roll above 0.7
			// (about 3 times in 10) skips this zombie and waits one frame.
			if( (currentGroup.zombieAppearRate != null) && (currentGroup.zombieAppearRate.Count > i) && (currentGroup.zombieAppearRate[i] != 1))
			{
				float rd = Random.value;
				if( rd > currentGroup.zombieAppearRate[i])
				{
					yield return 0;
					continue;
				}
			}
			
			string zombieID = currentGroup.IDs[i];
			if(GameGlobal.missionType == MissionType.RandomMission)
			{
				// In random missions the ID is the type's number followed by a zombie index from
				// the task's random data.
				zombieID = ((int)currentGroup.zombieTypes[i]).ToString() + string.Empty + TaskUtils.GetRandomDataByTask().zombieIndex;
			}
			
			_generator(spot, type, zombieID);
			
			// Fills missing delay entries with 1 and 3 seconds in the group's own lists so that
			// index i exists.
			while( i >= currentGroup.minDeltaTime.Count)
			{
				currentGroup.minDeltaTime.Add(1);
				currentGroup.maxDeltaTime.Add(3);
			}

			// The gap is min plus a random share of (max - min): with 1 and 3 and a roll of 0.25,
			// the gap is 1.5 seconds.
			yield return new WaitForSeconds(currentGroup.minDeltaTime[i]+ (currentGroup.maxDeltaTime[i] - currentGroup.minDeltaTime[i]) * Random.value);
		}
	}

	IEnumerator GenertateRewardZombie(  ZombieSpotInfo spot)
	{
		// waiting for start 
		while(!ZombieSystemManager.instance.duringRewardWave)
		{
			yield return true;
		}
		
		// The 42-second window counts from rewardWaveStartTime, so after this wait about 39
		// seconds of spawning remain.
		yield return new WaitForSeconds(3f);
		// Generate		
		while( Time.time - ZombieSystemManager.instance.rewardWaveStartTime < 42)
		{
			while( ZombieSystemManager.instance.zombieList.Count > 30 || GameFlag.GameOverByNum() || GameFlag.GameOverByLife())
			{
				// The hold also ends once the window has passed, so the outer loop can finish.
				if( Time.time - ZombieSystemManager.instance.rewardWaveStartTime > 42)
				{
					break;
				}
				yield return true;
			}
			
			// Spawns only while the flag is still up; if it drops, the loop runs to the end of the
			// window without spawning.
			if( ZombieSystemManager.instance.duringRewardWave)
			{
			    // Sets the shared index that both random pickers below read, so the type and the
			    // ID match.
			    setRandomZombieIndex();
				_generator( spot, GetRandomZombieType(MissionData.currentSeries), GetRandomZombieID(MissionData.currentSeries));
			}
			
			// The int overload of Random.Range excludes the top value, so the gap is 0.5 to 1.0
			// seconds in steps of 0.1.
			yield return new WaitForSeconds(Random.Range(5,11) * 0.1f);
		}
		
		// end 
		if( ZombieSystemManager.instance.duringRewardWave )
		{
			// The first spot to get here lowers the flag, so other spots running this coroutine
			// skip the explosion.
			ZombieSystemManager.instance.duringRewardWave = false;
			// create explosion
			GameObject go = GameObject.Instantiate( PrefabAssetManager.Load("Local/GamingUI/RewardExplosion", typeof( GameObject))) as GameObject;
			RewardExplosion reward = go.GetComponent<RewardExplosion>();
			reward.delegateEnd = delegate{ 
				// The loop ends only when zombieList is empty, so it relies on each fatal hit
				// taking that zombie out of the list.
				while( ZombieSystemManager.instance.zombieList.Count > 0)
				{
					ZombieSystemManager.instance.zombieList[0].Hurt(100000, BeAttackType.Normal, HurtSource.Others);
				}
			};
			reward.Play();
		}
		
		yield return new WaitForSeconds(2f);
		if( !ZombieSystemManager.instance.rewardWaveEnd)
		{
			// Once set, the manager's Update never opens another reward wave.
			ZombieSystemManager.instance.rewardWaveEnd = true;
		}
	}

	public bool addWaveSuccess {
		get{ 
			return _addWaveSuccess;
		}
		set{
			_addWaveSuccess=value;
		}
	  }

	IEnumerator GenerateZombieEndless (ZombieSpotInfo spot, SpotWaves wave)
	{
		// The coroutine runs up to its first yield inside StartCoroutine, so the flag is cleared
		// at once and Update stops restarting it until the wave is handed on.
		_addWaveSuccess = false;
		ZombieGroup currentGroup;
		currentGroup = wave.waves[0];

		yield return new WaitForSeconds(currentGroup.startTime);
		
		for(int i = 0; i < currentGroup.zombieTypes.Count; i++)
		{			
			for(int j = 0;j<currentGroup.amounts[i];j++)
			{
				ZombieType type = currentGroup.zombieTypes[i];
				// The ID is the type's number with "1" appended; type value 5 gives "51".
				string zombieID = ((int)type).ToString () +"1"; 
				_generator(spot, type, zombieID);
				CountNum();
				yield return new WaitForSeconds(2f);
			}
			// These three steps run once per zombie type, not once per group, and each removes the
			// list's first wave; currentGroup keeps the group read at the start.
			ZombieEndlessMode.AddGroup(wave);
			_addWaveSuccess = true;
			wave.waves.RemoveAt(0);
		}
	}
	#endregion

	/// <summary>
	/// Adds one to the manager's spawn count, which its Update compares with totalNumOfZombie.
	/// </summary>
	private void CountNum()
	{
		lock( this) {
			// count number
			ZombieSystemManager.instance.currentNumOfZombie++;
		}
	}

	private void Update()
	{
		if( ZombieSystemManager.instance.missionType == MissionType.EndlessMission && _addWaveSuccess)
		{
			StartGenerateZombieEndless();
		}
	}

    /// <summary>
    /// Picks 0, 1 or 2, because the top value is excluded.
    /// </summary>
    private void setRandomZombieIndex()
    { 
      _randomZombieIndex = UnityEngine.Random.Range(0,3);
    }

    /// <summary>
    /// Series 1 and 2 map the index to the same three IDs; any other series gets the first ID.
    /// </summary>
    private string GetRandomZombieID(int zoneIndex)
    {
      switch(zoneIndex)
      {
        case 1:
          if(_randomZombieIndex == 0)
          { 
            return "10110011";
          }
          else if(_randomZombieIndex == 1)
          { 
            return "10110021";
          }
          else
          { 
            return "10110031";
          }
        case 2:
          if(_randomZombieIndex == 0)
          { 
            return "10110011";
          }
          else if(_randomZombieIndex == 1)
          { 
            return "10110021";
          }
          else
          { 
            return "10110031";
          }
        default:
          return "10110011";
      }
    }

    /// <summary>
    /// Follows the same index and series mapping as GetRandomZombieID, so each type lines up with
    /// its ID.
    /// </summary>
    private ZombieType GetRandomZombieType(int zoneIndex)
    { 
      switch(zoneIndex)
      {
        case 1:
          if(_randomZombieIndex == 0)
          { 
            return ZombieType.Normal_0_1001;
          }
          else if(_randomZombieIndex == 1)
          { 
            return ZombieType.Normal_1_1002;
          }
          else
          { 
            return ZombieType.Normal_2_1003;
          }
        case 2:
          if(_randomZombieIndex == 0)
          { 
            return ZombieType.Normal_0_1001;
          }
          else if(_randomZombieIndex == 1)
          { 
            return ZombieType.Normal_1_1002;
          }
          else
          { 
            return ZombieType.Normal_2_1003;
          }
        default:
          return ZombieType.Normal_0_1001;
      }
    }

}


/// <summary>
/// Plain data for one spawn spot; TYPE_UP and TYPE_WALK are the two named values for type.
/// </summary>
public class ZombieSpotInfo
{
	public const int TYPE_UP = 0;
	public const int TYPE_WALK = 1;
	
	public int type;
	public int zombieDirection;
	public float offSetX;
	public float offSetY;
	public int rowNum;
	public int colNum;
	public int index;
}
