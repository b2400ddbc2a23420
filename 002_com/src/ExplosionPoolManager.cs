/*
 * Provides scene-wide pooled effects: explosions in two prefab variants and hit-collision effects,
 * each kept in its own lazily built Pool<GameObject>. Callers reach it through the static instance
 * and call a Create method, which takes an element from a pool, moves it to the requested position
 * and starts its BigExplosion or CircleCollisionView component. Every frame, Update hands busy
 * objects that have become inactive back to their pools, so an effect object is reused only after
 * it has gone inactive.
 */
using UnityEngine;
using Lantevan.Base;

public class ExplosionPoolManager : MonoBehaviour
{
	private static ExplosionPoolManager _instance;
    /// <summary>
    /// Lazy singleton: it uses the cached instance, else searches the scene, else creates a new
    /// GameObject carrying this component. Awake and OnDestroy also set and clear the cache.
    /// </summary>
    public static ExplosionPoolManager instance
    {
        get
        {
            if (_instance == null)
            {
				_instance = FindObjectOfType(typeof(ExplosionPoolManager)) as ExplosionPoolManager;
            }

            if (_instance == null)
            {
				
				_instance = new GameObject("ExplosionPoolManager").AddComponent<ExplosionPoolManager>();
                
            }

            return _instance;
        }
        set
        {
            _instance = value;
        }
    }

	public GameObject prefabExplosion;
	public GameObject prefabExplosion_1305;
    private Pool<GameObject> _explosionPool;
    public Pool<GameObject> pool
    {
        get
        {
            // Built on first access. The factory instantiates prefabExplosion at this object's x
            // and y with z of -80. The callbacks deactivate an object on WhenFree and activate it
            // on WhenBusy.
            if (_explosionPool == null)
            {
                _explosionPool = new Pool<GameObject>(
                    
                    () =>
                    {
                        GameObject obj = (GameObject)(Instantiate(prefabExplosion));
						obj.transform.position = new Vector3(transform.position.x,transform.position.y,-80);
                        return obj;
                    }
                    );

                _explosionPool.WhenFree = (obj) =>
                {
                    obj.SetActive(false);
                };

                _explosionPool.WhenBusy = (obj) =>
                {
                    obj.SetActive(true);
                };
            }

            return _explosionPool;
        }
    }

    private Pool<GameObject> _explosionHalloweenPool;
    public Pool<GameObject> explosionHalloweenPool
    {
        get
        {
            // Same construction as pool, but it instantiates prefabExplosion_1305.
            if (_explosionHalloweenPool == null)
            {
                _explosionHalloweenPool = new Pool<GameObject>(
                    
                    () =>
                    {
						GameObject obj = (GameObject)(Instantiate(prefabExplosion_1305));
						obj.transform.position = new Vector3(transform.position.x,transform.position.y,-80);
                        return obj;
                    }
                    );

                _explosionHalloweenPool.WhenFree = (obj) =>
                {
                    obj.SetActive(false);
                };

                _explosionHalloweenPool.WhenBusy = (obj) =>
                {
                    obj.SetActive(true);
                };
            }

            return _explosionHalloweenPool;
        }
    }


	public GameObject prefabHitCollision;
	private Pool<GameObject> _hitCollisionPool;
	public Pool<GameObject> hitCollisionPool
	{
		get
		{
			// Same lazy construction, this time for prefabHitCollision.
			if (_hitCollisionPool == null)
			{
				_hitCollisionPool = new Pool<GameObject>(
					
					() =>
					{
						GameObject obj = (GameObject)(Instantiate(prefabHitCollision));
						obj.transform.position = new Vector3(transform.position.x,transform.position.y,-80);
						return obj;
					}
					);
				
				_hitCollisionPool.WhenFree = (obj) =>
				{
					obj.SetActive(false);
				};
				
				_hitCollisionPool.WhenBusy = (obj) =>
				{
					obj.SetActive(true);
				};
			}
			
			return _hitCollisionPool;
		}
	}

    void Awake()
    {
        // Awake claims the singleton even if the getter had already cached another instance.
        _instance = this;
    }

	/// <summary>
	/// The prefab must carry a BigExplosion component, which receives radius (100 by default).
	/// </summary>
	public void CreateExplosion(Vector3 pos, float radius = 100)
    {
       	GameObject go = pool.GetFreeElement();
		// This position replaces the placement made when the object was created.
		go.transform.position = pos;
		go.GetComponent<BigExplosion>().Initial(radius);
    }

	public void CreateNewExplosion(Vector3 pos, float radius = 100)
	{
		GameObject go = explosionHalloweenPool.GetFreeElement();
		go.transform.position = pos;
		go.GetComponent<BigExplosion>().Initial(radius);
	}

	/// <summary>
	/// needCircle is passed on to CircleCollisionView.Play and is false by default.
	/// </summary>
	public void CreateHitCollision(Vector3 pos,bool needCircle = false)
    {
        GameObject go = hitCollisionPool.GetFreeElement();
        go.transform.position = pos;
        go.GetComponent<CircleCollisionView>().Play(needCircle);
    }

    /// <summary>
    /// Because of the break, each call frees at most one inactive object per pool. A burst of
    /// finished effects therefore drains over several frames.
    /// </summary>
    public void RecycleExplosion()
    {
		for (int i = 0;i < pool.BusyList.Count;i++)
		{
			GameObject go = pool.BusyList[i];
			if (!go.activeSelf)
			{
				pool.FreeElement(go);
				break;
			}
		}

		for (int i = 0;i < explosionHalloweenPool.BusyList.Count;i++)
		{
			GameObject go = explosionHalloweenPool.BusyList[i];
			if (!go.activeSelf)
			{
				explosionHalloweenPool.FreeElement(go);
				break;
			}
		}

		for (int i = 0;i < hitCollisionPool.BusyList.Count;i++)
		{
			GameObject go = hitCollisionPool.BusyList[i];
			if (!go.activeSelf)
			{
				hitCollisionPool.FreeElement(go);
				break;
			}
		}
    }
	
	void Update()
	{
		RecycleExplosion();
	}
	
	void OnDestroy()
	{
		// Clearing the cache makes a later access search for or create a manager instead of
		// returning a destroyed one.
		_instance = null;
	}
}
