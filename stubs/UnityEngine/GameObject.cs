// Part of the plain stand-in for the Unity engine: game objects holding components, with placeholders for unbuilt scenes/prefabs.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> _components = new List<Component>();
		internal bool _activeSelf = true;
		internal bool _keepOnLoad;
		// An asset (prefab) is outside the scene: no life cycle, not found by Find*; Instantiate it to use it.
		internal bool _isAsset;
		// Named by a description (Description): it has the components named there and no others.
		internal bool _described;
		// The top of an object made by Instantiate.
		internal bool _instanceRoot;
		Transform _transform;

		/// <summary>Stands in for an object of a scene or prefab that the repository doesn't hold (see design.md).</summary>
		public bool isPlaceholder { get; internal set; }

		public string tag = "Untagged";
		public int layer;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name) : this(name, false, false) { }

		public GameObject(string name, params Type[] components) : this(name)
		{
			foreach (Type t in components) AddComponent(t);
		}

		internal GameObject(string name, bool placeholder, bool asset)
		{
			this.name = name;
			isPlaceholder = placeholder;
			_isAsset = asset;
			_transform = (Transform)Engine.Construct(typeof(Transform), this);
			_components.Add(_transform);
			Engine.Register(this);
		}

		public Transform transform { get { return _transform; } }

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return _activeSelf; } }

		public bool activeInHierarchy
		{
			get
			{
				if (_destroyed) return false;
				for (Transform t = _transform; t != null; t = t._parent)
					if (!t.gameObject._activeSelf) return false;
				return true;
			}
		}

		internal bool InScene { get { return !_isAsset && !_destroyed; } }

		// True when the object's scripts are live (in the scene and active in the hierarchy).
		internal bool Live { get { return InScene && activeInHierarchy; } }

		public void SetActive(bool value)
		{
			if (_activeSelf == value) return;
			if (!value)
			{
				bool wasLive = Live;
				if (wasLive) Lifecycle.Deactivating(this);
				_activeSelf = false;
			}
			else
			{
				_activeSelf = true;
				if (Live) Lifecycle.Activated(this);
			}
		}

		// ---- components ----

		public Component AddComponent(Type componentType)
		{
			return Engine.AddComponent(this, componentType);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(string className)
		{
			Type t = Engine.FindType(className);
			return t == null ? null : AddComponent(t);
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in _components)
				if (!c._destroyed && type.IsInstanceOfType(c)) return c;
			// This differs from Unity, whose GetComponent gives null when no such component is
			// attached. Here a placeholder that no description named gets the component added on
			// the first request, and that same instance is found by later calls. Described,
			// destroyed or non-placeholder objects still give null.
			if (isPlaceholder && !_described && !_destroyed && Engine.CanCreate(type)) return AddComponent(type);
			return null;
		}

		public T GetComponent<T>() where T : Component
		{
			return GetComponent(typeof(T)) as T;
		}

		public Component GetComponent(string type)
		{
			foreach (Component c in _components)
				if (!c._destroyed && c.GetType().Name == type) return c;
			return null;
		}

		public Component[] GetComponents(Type type)
		{
			return _components.FindAll(c => !c._destroyed && type.IsInstanceOfType(c)).ToArray();
		}

		public T[] GetComponents<T>() where T : Component
		{
			return Array.ConvertAll(GetComponents(typeof(T)), c => (T)c);
		}

		public Component GetComponentInChildren(Type type)
		{
			Component[] all = GetComponentsInChildren(type, false);
			return all.Length > 0 ? all[0] : null;
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			return GetComponentInChildren(typeof(T)) as T;
		}

		public Component[] GetComponentsInChildren(Type type, bool includeInactive)
		{
			List<Component> found = new List<Component>();
			CollectInChildren(type, includeInactive, found);
			return found.ToArray();
		}

		public Component[] GetComponentsInChildren(Type type) { return GetComponentsInChildren(type, false); }

		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component
		{
			return Array.ConvertAll(GetComponentsInChildren(typeof(T), includeInactive), c => (T)c);
		}

		public T[] GetComponentsInChildren<T>() where T : Component { return GetComponentsInChildren<T>(false); }

		void CollectInChildren(Type type, bool includeInactive, List<Component> found)
		{
			if (!includeInactive && !activeInHierarchy) return;
			foreach (Component c in _components)
				if (!c._destroyed && type.IsInstanceOfType(c)) found.Add(c);
			foreach (Transform child in _transform._children)
				child.gameObject.CollectInChildren(type, includeInactive, found);
		}

		public Component GetComponentInParent(Type type)
		{
			for (Transform t = _transform; t != null; t = t._parent)
			{
				if (!t.gameObject.activeInHierarchy) continue;
				foreach (Component c in t.gameObject._components)
					if (!c._destroyed && type.IsInstanceOfType(c)) return c;
			}
			return null;
		}

		public T GetComponentInParent<T>() where T : Component
		{
			return GetComponentInParent(typeof(T)) as T;
		}

		// ---- messages ----

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			if (!Messages.Send(this, methodName, value) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public void BroadcastMessage(string methodName) { BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void BroadcastMessage(string methodName, object parameter) { BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver); }
		public void BroadcastMessage(string methodName, SendMessageOptions options) { BroadcastMessage(methodName, null, options); }

		public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
		{
			if (!Broadcast(methodName, parameter) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
		}

		bool Broadcast(string methodName, object parameter)
		{
			if (!activeInHierarchy) return false;
			bool any = Messages.Send(this, methodName, parameter);
			foreach (Transform child in _transform._children.ToArray())
				any |= child.gameObject.Broadcast(methodName, parameter);
			return any;
		}

		// ---- shortcuts ----

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		// ---- finding ----

		public static GameObject Find(string name)
		{
			if (name == null) return null;
			string path = name.TrimStart('/');
			string first = path.Split('/')[0];
			string rest = path.Length > first.Length ? path.Substring(first.Length + 1) : null;
			foreach (GameObject go in Engine.SceneObjects())
			{
				if (go._transform._parent != null || go.name != first || !go.activeInHierarchy) continue;
				if (rest == null) return go;
				Transform t = go._transform.FindStrict(rest);
				if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
			}
			if (!name.Contains("/"))
				foreach (GameObject go in Engine.SceneObjects())
					if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}
	}
}
