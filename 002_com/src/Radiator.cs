using UnityEngine;

[RequireComponent(typeof(Obstacle))]
public class Radiator : BaseMonoBehaviour {
	private Obstacle _obs;

	/// <summary>
	/// 防止卡墙冻结计时器
	/// </summary>
	private float _t;
	// Use this for initialization
	void Awake () {
		_t = Time.time;
		_obs = GetComponent<Obstacle>();
	}
	
	// Update is called once per frame
	void Update () {
		// The timer resets only inside the loop, so with no zombies in range it stays stale and
		// the next zombie to enter is hurt on the very next frame.
		if ((Time.time - _t) > 1.0) {
						for (int i = 0; i < _obs.zombies.Count; i++) {
								_obs.zombies [i].Hurt (_obs.damage, BeAttackType.Normal, HurtSource.Others);
								_t = Time.time;
						}
				}
	}
}
