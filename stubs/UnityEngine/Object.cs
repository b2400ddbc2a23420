// Part of the plain stand-in for the Unity engine: the base object, with Unity's "destroyed equals null" rule.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		static int _nextId;
		int _id = ++_nextId;
		internal bool _destroyed;
		string _name = "";

		public virtual string name
		{
			get { return _name; }
			set { _name = value; }
		}

		internal Object ShallowCopy()
		{
			Object copy = (Object)MemberwiseClone();
			copy._id = ++_nextId;
			copy._destroyed = false;
			return copy;
		}

		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		public override bool Equals(object other)
		{
			if (other == null) return _destroyed;
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode() { return _id; }

		static bool IsNull(Object o) { return (object)o == null || o._destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return !IsNull(o); }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }

		public static void Destroy(Object obj, float t)
		{
			if (IsNull(obj)) return;
			Engine.ScheduleDestroy(obj, t);
		}

		public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }

		/// <summary>
		/// The allowDestroyingAssets flag is ignored here, so an asset is destroyed like any other
		/// object; Unity refuses to destroy an asset unless this flag is true.
		/// </summary>
		public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
		{
			if (IsNull(obj)) return;
			Engine.DestroyNow(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			if (IsNull(target)) return;
			GameObject go = target as GameObject;
			Component c = target as Component;
			if (c != null) go = c.gameObject;
			if (go != null) go.transform.root.gameObject._keepOnLoad = true;
		}

		public static Object Instantiate(Object original)
		{
			if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			return Cloner.Clone(original);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = Instantiate(original);
			GameObject go = copy as GameObject;
			Component c = copy as Component;
			if (c != null) go = c.gameObject;
			if (go != null)
			{
				go.transform.position = position;
				go.transform.rotation = rotation;
			}
			return copy;
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)Instantiate((Object)original);
		}

		public static Object FindObjectOfType(Type type)
		{
			Object[] all = FindObjectsOfType(type);
			return all.Length > 0 ? all[0] : null;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return (T)FindObjectOfType(typeof(T));
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in Engine.SceneObjects())
			{
				if (!go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) found.Add(go);
				foreach (Component c in go._components)
					if (type.IsInstanceOfType(c) && !c._destroyed) found.Add(c);
			}
			return found.ToArray();
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return Array.ConvertAll(FindObjectsOfType(typeof(T)), o => (T)o);
		}

		public static Object[] FindSceneObjectsOfType(Type type)
		{
			return FindObjectsOfType(type);
		}
	}

	public class ScriptableObject : Object
	{
		public static ScriptableObject CreateInstance(Type type)
		{
			ScriptableObject so = (ScriptableObject)Activator.CreateInstance(type, true);
			Messages.CallIfPresent(so, "Awake");
			Messages.CallIfPresent(so, "OnEnable");
			return so;
		}

		public static ScriptableObject CreateInstance(string className)
		{
			Type t = Engine.FindType(className);
			return t == null ? null : CreateInstance(t);
		}

		public static T CreateInstance<T>() where T : ScriptableObject
		{
			return (T)CreateInstance(typeof(T));
		}
	}

	public class TextAsset : Object
	{
		internal byte[] _bytes = new byte[0];

		public string text { get { return Assets.DecodeText(_bytes); } }

		public byte[] bytes { get { return _bytes; } }

		public override string ToString() { return text; }
	}
}
