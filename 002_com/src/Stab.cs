using UnityEngine;

/// <summary>
/// 地刺物体脚本 , 脚本名称与基类Obstacle类的名称一致，加上地刺类型。
/// 例如 ：Stab_Blader.
/// </summary>
public class Stab : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
