using UnityEngine;

/// <summary>
/// A component with one instance: the one that woke last, else one found in the scene, else a new
/// object made for it.
/// </summary>
public class SingletonMonoBehaviour<T> : BaseMonoBehaviour where T : SingletonMonoBehaviour<T>
{
	static T _instance;
	
	public static T instance
	{
		get
		{
			if( _instance == null )
				_instance = (T)FindObjectOfType( typeof(T) );
			if( _instance == null )
				_instance = new GameObject( typeof(T).Name ).AddComponent<T>();
			return _instance;
		}
	}
	
	
	protected virtual void Awake()
	{
		_instance = (T)this;
	}
}
