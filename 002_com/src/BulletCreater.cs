using UnityEngine;

/// <summary>
/// The muzzle of a gun or a device: makes bullets from prefabBullet at its own position, flying along V.
/// </summary>
public class BulletCreater : MonoBehaviour
{
	public GameObject prefabBullet;
	/// <summary>
	/// The aim; the owner sets it before each shot.
	/// </summary>
	public Vector3 V = Vector3.up;

	/// <summary>
	/// The hero's magazine guns take their bullet from the prefab of the gun's id.
	/// </summary>
	public void GetBulletPrefab(int gunId)
	{
		prefabBullet = PrefabAssetManager.Load("Local/Bullets/" + gunId, typeof(GameObject)) as GameObject;
	}

	public GameObject CreateBullet()
	{
		GameObject bullet = (GameObject)Instantiate(prefabBullet, transform.position, Quaternion.identity);
		bullet.SetActive(true);
		bullet.transform.up = V;
		return bullet;
	}

	/// <summary>
	/// A device's bullet: its kills don't count for the combo.
	/// </summary>
	public void CreateDeviceBullet(float damage)
	{
		Bullet bullet = CreateBullet().GetComponent<Bullet>();
		bullet.InitialBulletData(damage, 0);
		bullet.hurtSource = HurtSource.Others;
	}
}
