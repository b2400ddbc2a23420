/*
 * Each frame the sniper holds one target zombie from the Obstacle's zombies list, aims its head
 * and the bulletCreater direction at it, and moves the circle over it. Once the cooling time from
 * obstacleData has passed, Update starts the Fire coroutine. Fire grows and spins the circle over
 * several frames, then hurts the target and kicks the head back. Because Fire spans frames,
 * beAttack can change or go inactive before the damage lands, so Fire checks it first.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Sniper : BaseMonoBehaviour {
	#region 字段
	/// <summary>
	/// 子弹发射器较该放在obs物体上
	/// </summary>
	public BulletCreater bulletCreater;

	//头，用来瞄准的
	public GameObject head;

	//聚集射击的效果
	public GameObject circle;

	public GameObject targetCross;
	
	/// <summary>
	/// 光线
	/// </summary>
	public Sprite lightLine;
	/// <summary>
	/// 发射频率 单位是秒
	/// </summary>
	private float _coolingTime = 0.1f;
	
	/// <summary>
	/// 记录上次发射的时间
	/// </summary>
	private float _lastFireTime;
	
	private Obstacle _obs;

		private Zombie beAttack;
	#endregion
	
	#region 方法
	void Awake(){
		_lastFireTime = Time.time;
		_obs = GetComponent<Obstacle>();
		// The cooling time is read once here, so later changes to obstacleData do not change the
		// fire rate.
		_coolingTime = _obs.obstacleData.coolingTime;
	}

		public bool GetTargetZombie(){
				
				// A target that is still in the list is kept even when a nearer zombie arrives. It
				// is only replaced after it leaves the list.
				if (beAttack != null && !_obs.zombies.Contains (beAttack)) {
						beAttack = null;
				}
				if(beAttack == null){
					beAttack = FindClosestZombie(_obs.zombies);
				}
				return beAttack != null;
		}
		
		public Zombie FindMinLife(List<Zombie> z){
				if (z.Count == 0) {
						return null;
				}
				
				Zombie min = z [0];
		
				for (int i = 0; i < z.Count; i++) {
						if(z[i].life < min.life){
							min = z[i];
						}
				}
				return min;
		}

		//找离草最近的僵尸
		public Zombie FindClosestZombie(List<Zombie> z){
				if (z.Count == 0) {
						return null;
			}
			
			Zombie closest = z[0];
			
			for (int i = 0; i < z.Count; i++) {
					// The strict less-than means ties keep the earlier list entry. Starting from
					// z[0] and comparing it with itself does no harm.
					if(Vector2.Distance(z[i].Position,Position) < Vector2.Distance(Position,closest.Position)){
							closest = z[i];
					}
			}
			return closest;
		}
	// Update is called once per frame
	void Update () {
		if(GetTargetZombie()){

				//头旋转对准攻击目标
				circle.transform.position = beAttack.transform.position + new Vector3(0,0,-3);
				bulletCreater.V = (Vector2)(beAttack.Position - Position);
				head.transform.up = bulletCreater.V;

				//攻击线
				lightLine.gameObject.SetActive(true);
				float without_scale = Vector2.Distance(beAttack.Position,Position) / 100.0f;
				lightLine.Position = (beAttack.Position + Position) / 2;
				lightLine.transform.localScale = new Vector3(1,without_scale,1);

				// _lastFireTime is set when Fire starts, not when it ends. Fire runs 36 steps of
				// at least 0.01 s each, so with a short cooling time several Fire runs can share
				// one circle at once.
				if (Time.time - _lastFireTime > _coolingTime) {
					StartCoroutine(Fire());
					_lastFireTime = Time.time;
				}
		}else{
				lightLine.gameObject.SetActive(false);
		}
	}

		IEnumerator Fire(){
				//发出能量聚集音效
				SoundManager.GetInstance().Play("sniper");
				circle.SetActive(true);
				float angle = 0.0f;
				while(angle < 360){
						angle += 10.0f;
						circle.transform.rotation = Quaternion.Euler(new Vector3(0,0,angle));
						// Scale follows angle, growing from 10/360 on the first step up to 1 at
						// 360.
						circle.transform.localScale = new Vector3(angle/360,angle/360,1);
						yield return new WaitForSeconds(0.01f);
				}

		//从后向前移动，模拟被击飞效果
				if (beAttack != null&&beAttack.gameObject.activeSelf ) {
						beAttack.Hurt (_obs.damage, BeAttackType.Normal,HurtSource.Others);
				}

				// The head jumps 5 units back along its aim direction and slides to the sniper's
				// position over 0.2 s.
				iTween.MoveFrom (head, -5 * head.transform.up + transform.position, 0.2f);
				yield return new WaitForSeconds (0.1f);

				circle.SetActive(false);
		}
	#endregion
}
