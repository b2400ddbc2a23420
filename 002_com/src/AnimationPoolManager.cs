using Lantevan.Base;
using UnityEngine;

/// <summary>
/// Pool of the "reward got" animations (icon and name rising and fading). Each animation gives
/// itself back to the pool when it ends.
/// </summary>
public class AnimationPoolManager : MonoBehaviour
{
	public GameObject prefabReward;

	private static AnimationPoolManager _instance;

	private Pool<GameObject> _pool;

	void Awake()
	{
		_instance = this;
		DontDestroyOnLoad(gameObject);
	}

	public static AnimationPoolManager GetInstance()
	{
		if (_instance == null)
		{
			_instance = (Instantiate(PrefabAssetManager.Load("Local/CommonUI/AnimationPoolManager", typeof(GameObject), false)) as GameObject).GetComponent<AnimationPoolManager>();
		}
		return _instance;
	}

	public Pool<GameObject> pool
	{
		get
		{
			if (_pool == null)
			{
				_pool = new Pool<GameObject>(() =>
				{
					GameObject obj = Instantiate(prefabReward) as GameObject;
					obj.transform.parent = transform;
					return obj;
				});
				_pool.WhenFree = (obj) =>
				{
					obj.SetActive(false);
				};
				_pool.WhenBusy = (obj) =>
				{
					obj.SetActive(true);
				};
			}
			return _pool;
		}
	}

	public void CreateReward(TextureRegion region, string des, Vector2 pos)
	{
		GiftGetAnimation animation = pool.GetFreeElement().GetComponent<GiftGetAnimation>();
		animation.StartCoroutine(animation.Show(region, des, pos));
	}
}
