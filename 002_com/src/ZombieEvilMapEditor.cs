/*
 * Editor-side map builder holding a background sprite, the placed obstacles, weather settings,
 * zombie spawn data and a 19 by 31 cell grid. Placement works through one cached instance:
 * stateName picks the prefab list, placeableObjectIndex picks the prefab, and
 * currentPlaceableObject lazily instantiates it. PlaceDownCurrentAndGetNewObject leaves that
 * instance in the scene and prepares a fresh copy. DestroyCurrent and GetNewObject discard or
 * replace it directly.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.lantevan;

public class ZombieEvilMapEditor : MonoBehaviour
{
	#region Fields
	/// <summary>
	/// These are NonSerialized, so they always start as 31 and 19 instead of any saved value; cells
	/// below is built in the same 19 by 31 shape.
	/// </summary>
	[NonSerialized]
	public int col = 31;
	[NonSerialized]
	public int row = 19;
	[SerializeField]
	[HideInInspector]
	private Sprite _background;
	public List<Obstacle> obstacleList;
	public bool isAddWeather;
    /// <summary>
    /// The list is private without SerializeField, so Unity never saves it, and the getter rebuilds
    /// the defaults whenever it is null or empty.
    /// </summary>
    [HideInInspector]
    private List<WeatherType> _weatherTypeList;
    public List<float> weatherRate = new List<float> { 0f, 0f, 0f, 0f };
	#endregion Fields
	
	#region Properties
	public TextureRegion background {
		get {
			if (this._background == null) {
				return null;
			}
			return this._background.imageRegion;
		}
	}
	
	public GameObject mapObject {
		get {
			if (this._background == null || this._background.gameObject == null)
				return null;
			
			return this._background.gameObject;
		}
	}

    public List<WeatherType> weatherTypeList
	{
		get {
			// An empty list counts as unset and is replaced with FogSand, FogWhite, Rain and Snow.
			if (this._weatherTypeList == null || this._weatherTypeList.Count == 0) {
				_weatherTypeList= null;
				_weatherTypeList = new List<WeatherType>();
				_weatherTypeList.Add (WeatherType.FogSand);
				_weatherTypeList.Add (WeatherType.FogWhite);
				_weatherTypeList.Add (WeatherType.Rain);
				_weatherTypeList.Add (WeatherType.Snow);
			}
			return this._weatherTypeList;
		}
	}
	#endregion Properties
	
	#region Methods
	public void SetBackground(TextureRegion region)
	{
		// The sprite is created and parented at the local origin only once; later calls only swap
		// its region.
		if (this._background == null) {
			this._background = Sprite.CreateSprite(region);
			this._background.transform.parent = this.transform;
			this._background.transform.localPosition = new Vector3(0f, 0f, 0f);
		}
		this._background.SetImageRegion(region);
        
	}

    #region----
    [HideInInspector]
    public List<GameObject> PrefabPlaceableObjects;

    [HideInInspector]
    public List<List<GameObject>> PrefabPlaceableDecorations = new List<List<GameObject>>();


    /// <summary>
    /// A negative value makes currentPlaceableObject return null and makes GetNewObject do nothing.
    /// </summary>
    private int _placeableObjectIndex = -1;

    [SerializeField]
    [HideInInspector]
    public List<Vector2> ZombieFactoryPosition = new List<Vector2>();

    [HideInInspector]
    [SerializeField]
    public List<ScriptableZombieRefresh> scriptableZombieRefresh = new List<ScriptableZombieRefresh>();

    [NonSerialized]
    public string stateName = string.Empty;

    public int listIndex;

	public int placeableObjectIndex { get { return _placeableObjectIndex; } set { _placeableObjectIndex = value; } }

    private GameObject _instanceOfPlaceObeject;
    
	public GameObject currentPlaceableObject {
		get {
            List<GameObject> PrefabList=null;
            // Only the exact strings Device and Decoration select a list; any other stateName
            // yields null.
            if (stateName == "Device")
            {
                PrefabList = PrefabPlaceableObjects;
                
            }else if (stateName == "Decoration")
            {
                PrefabList = PrefabPlaceableDecorations[listIndex];
            }
            if (PrefabList == null) { return null; }
            // With three prefabs, for example, index 3 resets the selection to -1 and returns
            // null.
            if (_placeableObjectIndex < 0 || _placeableObjectIndex > PrefabList.Count - 1) { _placeableObjectIndex = -1; return null; }
						
			
						
            // The prefab is instantiated once and cached, so repeated reads return the same object
            // until it is placed or destroyed.
            if (_instanceOfPlaceObeject == null) {
				_instanceOfPlaceObeject = GameObject.Instantiate (PrefabList [_placeableObjectIndex]) as GameObject;
				_instanceOfPlaceObeject.transform.Translate (new Vector3 (0, 0, -10));			
				
			}
				
			return _instanceOfPlaceObeject;
		}
	}
	
	
	
	
	
	// 把当前的GameObject放下去,并从prefab列表中取出一个画好的新GameObject
	public void PlaceDownCurrentAndGetNewObject ()
	{		
		
        if (stateName == "Device")
        {
            // Registers the placed obstacle, turns off its touch handling and gives it a reference
            // back to this editor; currentPlaceableObject here returns the same cached instance.
            this.obstacleList.Add(this._instanceOfPlaceObeject.GetComponent<Obstacle>());
            this.currentPlaceableObject.GetComponent<Obstacle>().touchableObject.isTouchAble = false;
            this._instanceOfPlaceObeject.GetComponent<Obstacle>().mapEditor = this;
        }
		
		// Clearing the cache before instantiating leaves the placed object in the scene, no longer
		// held by this field.
		_instanceOfPlaceObeject = null;
        if (stateName == "Device")
        {
            _instanceOfPlaceObeject = GameObject.Instantiate(PrefabPlaceableObjects[_placeableObjectIndex]) as GameObject;
            // The new copy uses the same prefab index, so the next placement repeats the same
            // object.
            _instanceOfPlaceObeject.GetComponent<Obstacle>().initialData(0);
           
        }
        else if(stateName == "Decoration")
        {
            _instanceOfPlaceObeject = GameObject.Instantiate(PrefabPlaceableDecorations[listIndex][_placeableObjectIndex]) as GameObject;
        }
		
		this._instanceOfPlaceObeject.transform.Translate (new Vector3 (0, 0, -10));
	}
	
	// 删除掉当前GameObject
	public void DestroyCurrent ()
	{
		// The field is not cleared afterwards, but Unity's equality treats a destroyed object as
		// null, so the next currentPlaceableObject read instantiates a new one.
		if (_instanceOfPlaceObeject != null)
			DestroyImmediate (this._instanceOfPlaceObeject.gameObject); // for editor
		
	}
	
	public void GetNewObject ()
	{
		if (_placeableObjectIndex < 0)
			return;
        if (stateName == "Device")
        {
            _instanceOfPlaceObeject = GameObject.Instantiate(PrefabPlaceableObjects[_placeableObjectIndex]) as GameObject;
        }
		else if (stateName == "Decoration")
        {
            _instanceOfPlaceObeject = GameObject.Instantiate(
                PrefabPlaceableDecorations[listIndex][_placeableObjectIndex]) as GameObject;
        }
	}
	
    public float tileWidth
    {
        get { return 28; }
    }
    public float tileHeight
    {
        get { return 32; }
    }
	
	#endregion
	#endregion----
	#region Typedefs
	[Serializable]
	public class IntArray
	{
		[SerializeField]
		private int[] _values;
		
		public IntArray (int size)
		{
			_values = new int[size];
		}
		public IntArray ()
		{
			_values = new int[0];
		}
		public IntArray (params int[] values)
		{
			_values = values;
		}
		public int this [int index] { 
			get { return _values [index]; }
			set { _values [index] = value; }
		}
		public int Length { get { return _values.Length; } }
	}
	#endregion
    
    [HideInInspector]
    public IntArray[] cells = new IntArray[]{ new IntArray(new int[31])
    , new IntArray(new int[31]), new IntArray(new int[31]), new IntArray(new int[31]), new IntArray(new int[31]),new IntArray(new int[31]),
    new IntArray(new int[31]), new IntArray(new int[31]), new IntArray(new int[31]), new IntArray(new int[31]), new IntArray(new int[31])
    ,new IntArray(new int[31]), new IntArray(new int[31]),new IntArray(new int[31]),new IntArray(new int[31]),new IntArray(new int[31])
    ,new IntArray(new int[31]), new IntArray(new int[31]), new IntArray(new int[31])}; /*row*col*/
    
}
