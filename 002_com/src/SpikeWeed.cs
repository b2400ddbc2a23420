/*
 * A pool of stabNumber hidden stab sprites is built once in Awake, spaced along the stabs object's
 * local up axis. When the Obstacle's cooling time passes and FindTarget finds a zombie in the
 * shared list, the coroutine turns stabs toward that zombie. It then shows the stabs one every 0.1
 * s, hurting each zombie within 50 units of a stab as it appears. Each stab hides itself when its
 * animation sequence ends.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[RequireComponent(typeof(Obstacle))]
public class Spikeweed : BaseMonoBehaviour {
	#region 字段
	/// <summary>
	/// 地刺物体
	/// </summary>
	public GameObject stabs;

	public GameObject prefabStab;

	public int stabNumber = 4;
	/// <summary>
	/// 每个地刺的对象池
	/// </summary>
	private List<GameObject> stabList;

	/// <summary>
	/// 地刺所属的障碍物对象
	/// </summary>
	private Obstacle _obs;
	
	/// <summary>
	/// 僵尸列表的引用
	/// </summary>
	private List<Zombie> _zombies;
	
	/// <summary>
	/// 攻击的目标
	/// </summary>
	private Zombie _targetZombie;
	
	/// <summary>
	/// 出现的时间
	/// </summary>
	private float _t;
	
	#endregion
	
	#region 方法

	void Awake () {
		stabList = new List<GameObject> ();
		_obs = GetComponent<Obstacle>();
		_zombies = _obs.zombies;

		for (int i=0; i<stabNumber; i++) {
			GameObject clone = Instantiate(prefabStab) as GameObject;
			//位置总数为：50 + 20 * i, 每次上升20
			clone.transform.parent = stabs.transform;
			// For example, with stabNumber 4 the local y offsets are 50, 70, 90 and 110.
			clone.transform.localPosition = new Vector3(0,50 + 20 * i ,-1);
			SpriteAnimation sa = clone.GetComponent<SpriteAnimation>();
			// clone and sa are declared inside the loop, so each callback stops and hides its own
			// stab.
			sa.delegateSequenceEnd = (string animName) =>{
					sa.Stop();
					clone.SetActive(false);
				};
			clone.SetActive(false);
			stabList.Add(clone);
		}
	}
	

	private bool FindTarget(){
		if (_zombies.Count > 0) {
				// A target still in the list is kept. Otherwise a random zombie is picked, and the
				// method returns true in both cases.
				if(_zombies.Contains(_targetZombie))
			     	return true;
				else
					_targetZombie = _zombies[Random.Range(0,_zombies.Count)];
				return true;
		} else {
			_targetZombie = null;
		   		return false;
		}
	}
	
	/// <summary>
	/// Stabs the appear(顺序出现).地刺出现见全资源图集，每间隔0.1秒出现一个, 一共4个地刺,出现的速度沿着目标僵尸和草连线方向
	/// </summary>
	/// <returns>The on stab appear.</returns>
	private IEnumerator CoroutineOnStabAppear(){
		if(!SoundManager._isSoundClose) audio.Play ();
		
		
		// Pointing stabs' up from the weed toward the target lines the stabs' local y offsets up
		// along that direction.
		Vector2 up = _targetZombie.Position - Position;
		stabs.transform.up = up;


		for (int i=0; i<stabNumber; i++) {
			// Setting the world rotation to zero keeps each sprite upright while its position
			// still follows the turned parent.
			stabList[i].transform.rotation = Quaternion.Euler (Vector3.zero);
		}

		for (int i=0; i<stabNumber; i++) {
			//激活地刺动画
			stabList[i].SetActive(true);
			stabList[i].GetComponent<SpriteAnimation>().Play();
			//减血
			for (int j = 0; j < _zombies.Count; j++) {
				// The check uses each stab's world position, so a zombie within 50 units of two
				// stabs is hurt once for each of them.
				if (Vector2.Distance (_zombies [j].Position,stabList[i].transform.position) <  50) {
					_zombies[j].Hurt(_obs.damage,BeAttackType.Normal,HurtSource.Others);
				} 
			}
			yield return new WaitForSeconds (0.1f);
		}
		//攻击完成
		yield return 0;
		
	} 
	
	void Update () {

		// _t starts at 0, so the first attack can come as soon as Time.time passes the cooling
		// time.
		if (Time.time - _t > _obs.coolingTime) {

			if(FindTarget()){
				StartCoroutine(CoroutineOnStabAppear());
				_t = Time.time;
			}
		}
	}
	#endregion
}
