// Part of the plain stand-in for the Unity engine: object registry, life cycle, messages, placeholders and Instantiate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	internal static class Engine
	{
		[ThreadStatic] static GameObject _constructing;
		static readonly List<GameObject> _objects = new List<GameObject>();
		static readonly List<Object> _destroyAtEnd = new List<Object>();
		static readonly List<KeyValuePair<Object, double>> _destroyLater = new List<KeyValuePair<Object, double>>();
		// While the host's scene builder runs, Awake/OnEnable wait until every scene object exists (as in a scene load).
		internal static int _sceneBuildDepth;
		internal static readonly List<Component> _deferredAwake = new List<Component>();

		internal static GameObject ConstructingOwner { get { return _constructing; } }

		internal static void Register(GameObject go) { _objects.Add(go); }

		internal static List<GameObject> SceneObjects() { return _objects.FindAll(g => g.InScene); }

		internal static Component Construct(Type type, GameObject owner)
		{
			GameObject prev = _constructing;
			_constructing = owner;
			try
			{
				return (Component)Activator.CreateInstance(type, true);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
			finally
			{
				_constructing = prev;
			}
		}

		internal static bool CanCreate(Type type)
		{
			return typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && !type.IsInterface
				&& !type.ContainsGenericParameters && type != typeof(Transform);
		}

		internal static Component AddComponent(GameObject go, Type type)
		{
			// Unity throws MissingReferenceException for a destroyed GameObject; this stub throws
			// NullReferenceException instead.
			if (go._destroyed) throw new NullReferenceException("AddComponent on a destroyed GameObject");
			if (!CanCreate(type))
			{
				Debug.LogError("AddComponent: can't add a component of type " + type);
				return null;
			}
			// Required components wake together with the one that needs them, once it is on the object too.
			object[] requires = type.GetCustomAttributes(typeof(RequireComponent), true);
			if (requires.Length > 0) _sceneBuildDepth++;
			Component c;
			try
			{
				foreach (RequireComponent rc in requires)
					foreach (Type req in new Type[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
						if (req != null && CanCreate(req) && !go._components.Exists(x => !x._destroyed && req.IsInstanceOfType(x)))
							AddComponent(go, req);
				c = Construct(type, go);
				go._components.Add(c);
				if (go.isPlaceholder) Placeholders.Wire(c);
				if (go.Live)
				{
					if (_sceneBuildDepth > 0) _deferredAwake.Add(c);
					else Lifecycle.Added(c);
				}
			}
			finally
			{
				if (requires.Length > 0 && --_sceneBuildDepth == 0) WakeDeferred();
			}
			return c;
		}

		internal static void WakeDeferred()
		{
			Component[] built = _deferredAwake.ToArray();
			_deferredAwake.Clear();
			foreach (Component c in built)
				if (!c._destroyed && c._gameObject.Live) Lifecycle.Added(c);
		}

		internal static GameObject NewPlaceholder(string name, bool asset)
		{
			return new GameObject(name, true, asset);
		}

		internal static Type FindType(string name)
		{
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type t = a.GetType(name, false);
				if (t != null) return t;
			}
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type[] types;
				try { types = a.GetTypes(); }
				catch (ReflectionTypeLoadException e) { types = e.Types; }
				foreach (Type t in types)
					if (t != null && t.Name == name) return t;
			}
			return null;
		}

		// ---- destroying ----

		internal static void ScheduleDestroy(Object obj, float delay)
		{
			if (delay <= 0f) _destroyAtEnd.Add(obj);
			else _destroyLater.Add(new KeyValuePair<Object, double>(obj, Time._time + delay));
		}

		internal static void RunDestroys()
		{
			List<Object> due = new List<Object>(_destroyAtEnd);
			_destroyAtEnd.Clear();
			for (int i = _destroyLater.Count - 1; i >= 0; i--)
				if (_destroyLater[i].Value <= Time._time + 1e-6)
				{
					due.Add(_destroyLater[i].Key);
					_destroyLater.RemoveAt(i);
				}
			foreach (Object o in due) DestroyNow(o);
		}

		internal static void DestroyNow(Object obj)
		{
			if ((object)obj == null || obj._destroyed) return;
			GameObject go = obj as GameObject;
			Component c = obj as Component;
			if (go != null)
			{
				if (go.Live) Lifecycle.Deactivating(go);
				DestroyTree(go);
				Transform t = go.transform;
				if (t._parent != null) t._parent._children.Remove(t);
				t._parent = null;
			}
			else if (c is Transform)
			{
				Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
			}
			else if (c != null)
			{
				GameObject owner = c._gameObject;
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null)
				{
					if (mb._onEnableCalled && owner != null && owner.Live)
					{
						mb._onEnableCalled = false;
						Messages.CallIfPresent(mb, "OnDisable");
					}
					Coroutines.StopAll(mb);
					Invokes.Cancel(mb, null);
					if (mb._awoken) Messages.CallIfPresent(mb, "OnDestroy");
				}
				c._destroyed = true;
				if (owner != null) owner._components.Remove(c);
			}
			else
			{
				if (obj is ScriptableObject) Messages.CallIfPresent(obj, "OnDestroy");
				obj._destroyed = true;
			}
		}

		static void DestroyTree(GameObject go)
		{
			foreach (Component c in go._components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb == null) continue;
				Coroutines.StopAll(mb);
				Invokes.Cancel(mb, null);
				if (mb._awoken) Messages.CallIfPresent(mb, "OnDestroy");
			}
			foreach (Transform child in go.transform._children.ToArray()) DestroyTree(child.gameObject);
			foreach (Component c in go._components) c._destroyed = true;
			go._destroyed = true;
			_objects.Remove(go);
		}

		// Drops every object without callbacks (EngineHost.Reset).
		internal static void Clear()
		{
			foreach (GameObject go in _objects)
			{
				go._destroyed = true;
				foreach (Component c in go._components) c._destroyed = true;
			}
			_objects.Clear();
			_destroyAtEnd.Clear();
			_destroyLater.Clear();
			_deferredAwake.Clear();
			_sceneBuildDepth = 0;
			Lifecycle._pendingStart.Clear();
		}

		// Every live script, in creation order (a snapshot).
		internal static List<MonoBehaviour> LiveScripts()
		{
			// Scripts come back grouped by GameObject in creation order, so Update runs in that
			// fixed order here, while Unity promises no order between scripts unless a script
			// execution order is set.
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in _objects.ToArray())
			{
				if (!go.Live) continue;
				foreach (Component c in go._components)
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb != null && !mb._destroyed) list.Add(mb);
				}
			}
			return list;
		}
	}

	internal static class Lifecycle
	{
		internal static readonly List<MonoBehaviour> _pendingStart = new List<MonoBehaviour>();

		// A component just added to a live object.
		internal static void Added(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null || mb._destroyed) return;
			Wake(mb);
		}

		static void Wake(MonoBehaviour mb)
		{
			if (!mb._awoken)
			{
				mb._awoken = true;
				Messages.CallIfPresent(mb, "Awake");
			}
			if (mb._destroyed || !mb._gameObject.Live) return;
			if (mb._enabled && !mb._onEnableCalled)
			{
				mb._onEnableCalled = true;
				Messages.CallIfPresent(mb, "OnEnable");
			}
			QueueStart(mb);
		}

		static void QueueStart(MonoBehaviour mb)
		{
			if (mb._enabled && !mb._started && !mb._startQueued)
			{
				mb._startQueued = true;
				_pendingStart.Add(mb);
			}
		}

		// The object became active in the hierarchy.
		internal static void Activated(GameObject go)
		{
			if (!go._activeSelf || go._destroyed) return;
			foreach (Component c in go._components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && !mb._destroyed && go.Live) Wake(mb);
			}
			foreach (Transform child in go.transform._children.ToArray()) Activated(child.gameObject);
		}

		// The object is about to stop being active in the hierarchy.
		internal static void Deactivating(GameObject go)
		{
			if (!go._activeSelf) return;
			foreach (Component c in go._components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb == null || mb._destroyed) continue;
				if (mb._onEnableCalled)
				{
					mb._onEnableCalled = false;
					Messages.CallIfPresent(mb, "OnDisable");
				}
				Coroutines.StopAll(mb);
			}
			foreach (Transform child in go.transform._children.ToArray()) Deactivating(child.gameObject);
		}

		internal static void EnabledChanged(Behaviour b)
		{
			MonoBehaviour mb = b as MonoBehaviour;
			if (mb == null || mb._gameObject == null || !mb._gameObject.Live || !mb._awoken) return;
			if (mb._enabled)
			{
				if (!mb._onEnableCalled)
				{
					mb._onEnableCalled = true;
					Messages.CallIfPresent(mb, "OnEnable");
				}
				QueueStart(mb);
			}
			else if (mb._onEnableCalled)
			{
				mb._onEnableCalled = false;
				Messages.CallIfPresent(mb, "OnDisable");
			}
		}

		internal static void RunStarts()
		{
			while (_pendingStart.Count > 0)
			{
				MonoBehaviour[] batch = _pendingStart.ToArray();
				_pendingStart.Clear();
				foreach (MonoBehaviour mb in batch)
				{
					mb._startQueued = false;
					if (mb._destroyed || mb._started || !mb._enabled || !mb._gameObject.Live) continue;
					mb._started = true;
					IEnumerator routine = Messages.CallIfPresent(mb, "Start") as IEnumerator;
					if (routine != null) Coroutines.Start(mb, routine, "Start");
				}
			}
		}

		internal static void RunUpdate(string method)
		{
			foreach (MonoBehaviour mb in Engine.LiveScripts())
				if (mb._started && mb._enabled && !mb._destroyed && mb._gameObject.Live)
					Messages.CallIfPresent(mb, method);
		}

		internal static void Broadcast(string method, object arg)
		{
			foreach (MonoBehaviour mb in Engine.LiveScripts())
				if (!mb._destroyed) Messages.CallIfPresent(mb, method, arg);
		}
	}

	/// <summary>Calls script methods by name, with any access modifier, as Unity does.</summary>
	internal static class Messages
	{
		const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		static readonly Dictionary<string, MethodInfo> _cache = new Dictionary<string, MethodInfo>();

		internal static MethodInfo Find(Type type, string name, bool withArg)
		{
			string key = type.AssemblyQualifiedName + ":" + name + ":" + withArg;
			MethodInfo found;
			lock (_cache)
				if (_cache.TryGetValue(key, out found)) return found;
			MethodInfo fallback = null;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Object); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(Flags))
				{
					if (m.Name != name || m.IsGenericMethodDefinition) continue;
					int n = m.GetParameters().Length;
					if (n == (withArg ? 1 : 0)) { found = m; break; }
					if (n <= 1 && fallback == null) fallback = m;
				}
				if (found != null) break;
			}
			if (found == null) found = fallback;
			lock (_cache) _cache[key] = found;
			return found;
		}

		static object Invoke(MethodInfo m, object target, object arg)
		{
			ParameterInfo[] ps = m.GetParameters();
			object[] args = new object[ps.Length];
			if (ps.Length == 1)
				args[0] = arg ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null);
			return m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		/// <summary>Calls the method (exceptions propagate); null when there is none.</summary>
		internal static object Call(object target, string name, object arg, bool withArg)
		{
			MethodInfo m = Find(target.GetType(), name, withArg);
			return m == null ? null : Invoke(m, target, arg);
		}

		/// <summary>A life-cycle call: exceptions are logged, as Unity does.</summary>
		internal static object CallIfPresent(object target, string name)
		{
			MethodInfo m = Find(target.GetType(), name, false);
			if (m == null || m.GetParameters().Length != 0) return null;
			try { return Invoke(m, target, null); }
			catch (Exception e) { Debug.LogException(e); return null; }
		}

		internal static object CallIfPresent(object target, string name, object arg)
		{
			MethodInfo m = Find(target.GetType(), name, true);
			if (m == null) return null;
			try { return Invoke(m, target, arg); }
			catch (Exception e) { Debug.LogException(e); return null; }
		}

		/// <summary>SendMessage to every script of an active object; true when one had the method.</summary>
		internal static bool Send(GameObject go, string name, object arg)
		{
			if (!go.activeInHierarchy) return false;
			bool any = false;
			foreach (Component c in go._components.ToArray())
			{
				if (!(c is MonoBehaviour) || c._destroyed) continue;
				MethodInfo m = Find(c.GetType(), name, arg != null);
				if (m == null) continue;
				any = true;
				Invoke(m, c, arg);
			}
			return any;
		}
	}

	/// <summary>Wires the fields of components on placeholder objects, as a scene or prefab would have.</summary>
	internal static class Placeholders
	{
		const int MaxDepth = 8;

		internal static bool IsSerialized(FieldInfo f)
		{
			if (f.IsStatic || f.IsInitOnly || f.IsLiteral) return false;
			if (f.IsPublic) return !f.IsNotSerialized;
			return f.IsDefined(typeof(SerializeField), true);
		}

		internal static IEnumerable<FieldInfo> ScriptFields(Type type)
		{
			for (Type t = type; t != null && !IsEngineType(t); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					yield return f;
		}

		internal static bool IsEngineType(Type t)
		{
			return t.Namespace == "UnityEngine" && t.Assembly == typeof(Object).Assembly;
		}

		static bool IsObjectRef(Type t)
		{
			return t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t);
		}

		/// <summary>
		/// Unlike Unity, where an unassigned serialized reference stays null, this fills each null
		/// GameObject or component field with a child named after the field (or an enclosing
		/// object's matching component). It replaces null object arrays and lists with empty ones,
		/// and fills the null slots of arrays the script sized itself. It skips fields the
		/// description gave, and stops eight levels below the root, so placeholder chains stay
		/// finite.
		/// </summary>
		internal static void Wire(Component c, HashSet<string> given = null)
		{
			int depth = 0;
			for (Transform t = c.transform._parent; t != null; t = t._parent) depth++;
			foreach (FieldInfo f in ScriptFields(c.GetType()))
			{
				if (!IsSerialized(f) || (given != null && given.Contains(f.Name))) continue;
				Type ft = f.FieldType;
				object value = f.GetValue(c);
				if (IsObjectRef(ft))
				{
					if ((object)value != null || depth >= MaxDepth) continue;
					Object made = Make(c, f.Name, ft);
					if ((object)made != null) f.SetValue(c, made);
				}
				else if (value == null && ft.IsArray && IsObjectRef(ft.GetElementType()))
				{
					f.SetValue(c, Array.CreateInstance(ft.GetElementType(), 0));
				}
				else if (value != null && ft.IsArray && IsObjectRef(ft.GetElementType()) && depth < MaxDepth)
				{
					// An array the script sized itself (new X[4]) gets its empty slots wired: children name0, name1...
					Array slots = (Array)value;
					for (int i = 0; i < slots.Length; i++)
						if (slots.GetValue(i) == null) slots.SetValue(Make(c, f.Name + i, ft.GetElementType()), i);
				}
				else if (value == null && ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>) && IsObjectRef(ft.GetGenericArguments()[0]))
				{
					f.SetValue(c, Activator.CreateInstance(ft));
				}
			}
		}

		static Object Make(Component owner, string name, Type type)
		{
			if (type != typeof(GameObject) && type != typeof(Transform) && !Engine.CanCreate(type)) return null;
			// A reference back to a component of an enclosing object of the same instance is wired to that one.
			if (type != typeof(GameObject) && type != typeof(Transform))
				for (Transform t = owner.transform; !t.gameObject._instanceRoot && t._parent != null; )
				{
					t = t._parent;
					foreach (Component c in t.gameObject._components)
						if (type.IsInstanceOfType(c) && !c._destroyed) return c;
				}
			Transform child = owner.transform.FindStrict(name);
			if (child == null)
			{
				GameObject go = Engine.NewPlaceholder(name, owner.gameObject._isAsset);
				go.transform.SetParent(owner.transform, false);
				child = go.transform;
			}
			if (type == typeof(GameObject)) return child.gameObject;
			if (type == typeof(Transform)) return child;
			return child.gameObject.GetComponent(type) ?? (child.gameObject._described ? null : child.gameObject.AddComponent(type));
		}
	}

	/// <summary>Instantiate: copies an object, its children and its components.</summary>
	internal static class Cloner
	{
		sealed class RefComparer : IEqualityComparer<Object>
		{
			public bool Equals(Object a, Object b) { return ReferenceEquals(a, b); }
			public int GetHashCode(Object o) { return RuntimeHelpers.GetHashCode(o); }
		}

		internal static Object Clone(Object original)
		{
			GameObject go = original as GameObject;
			Component comp = original as Component;
			if (go == null && comp == null) return original.ShallowCopy();
			if (comp != null) go = comp.gameObject;

			Dictionary<Object, Object> map = new Dictionary<Object, Object>(new RefComparer());
			List<Component> sources = new List<Component>();
			GameObject copy = CopyTree(go, null, map, sources);
			copy.name = go.name + "(Clone)";
			copy._instanceRoot = true;
			copy.transform._localPosition = go.transform.position;
			copy.transform._localRotation = go.transform.rotation;
			copy.transform._localScale = go.transform._localScale;
			foreach (Component src in sources) CopyFields(src, (Component)map[src], map);
			if (copy.Live) Lifecycle.Activated(copy);
			return comp != null ? map[comp] : copy;
		}

		static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map, List<Component> sources)
		{
			GameObject dst = new GameObject(src.name, src.isPlaceholder, false);
			dst._described = src._described;
			dst._activeSelf = src._activeSelf;
			dst.tag = src.tag;
			dst.layer = src.layer;
			Transform st = src.transform, dt = dst.transform;
			dt._localPosition = st._localPosition;
			dt._localRotation = st._localRotation;
			dt._localScale = st._localScale;
			if (parent != null)
			{
				dt._parent = parent;
				parent._children.Add(dt);
			}
			map[src] = dst;
			map[st] = dt;
			foreach (Component c in src._components)
			{
				if (c is Transform || c._destroyed) continue;
				Component made = Engine.Construct(c.GetType(), dst);
				dst._components.Add(made);
				Behaviour b = c as Behaviour;
				if (b != null) ((Behaviour)made)._enabled = b._enabled;
				map[c] = made;
				sources.Add(c);
			}
			foreach (Transform child in st._children)
				if (!child._destroyed) CopyTree(child.gameObject, dt, map, sources);
			return dst;
		}

		static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type t = src.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(flags))
				{
					if (f.IsStatic || f.IsLiteral) continue;
					if (Placeholders.IsEngineType(t))
						f.SetValue(dst, CopyValue(f.GetValue(src), map, 0));
					else if (Placeholders.IsSerialized(f) && IsSerializable(f.FieldType))
						f.SetValue(dst, CopyValue(f.GetValue(src), map, 0));
				}
			}
		}

		static bool IsSerializable(Type t)
		{
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t.IsValueType) return true;
			if (typeof(Object).IsAssignableFrom(t)) return true;
			if (t.IsArray) return t.GetArrayRank() == 1 && IsSerializable(t.GetElementType());
			if (t.IsGenericType) return t.GetGenericTypeDefinition() == typeof(List<>) && IsSerializable(t.GetGenericArguments()[0]);
			if (typeof(Delegate).IsAssignableFrom(t)) return false;
			return t.IsClass && t.IsDefined(typeof(SerializableAttribute), false) && !(t.Namespace ?? "").StartsWith("System");
		}

		static object CopyValue(object v, Dictionary<Object, Object> map, int depth)
		{
			if (v == null) return null;
			Object o = v as Object;
			if ((object)o != null)
			{
				Object mapped;
				return map.TryGetValue(o, out mapped) ? mapped : o;
			}
			Type t = v.GetType();
			if (t.IsValueType || v is string) return v;
			Array a = v as Array;
			if (a != null && a.Rank == 1)
			{
				Array na = Array.CreateInstance(t.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) na.SetValue(CopyValue(a.GetValue(i), map, depth + 1), i);
				return na;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList list = (IList)Activator.CreateInstance(t);
				foreach (object item in (IList)v) list.Add(CopyValue(item, map, depth + 1));
				return list;
			}
			if (depth < 8 && IsSerializable(t) && !typeof(Delegate).IsAssignableFrom(t))
			{
				object copy = RuntimeHelpers.GetUninitializedObject(t);
				for (Type bt = t; bt != null && bt != typeof(object); bt = bt.BaseType)
					foreach (FieldInfo f in bt.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						f.SetValue(copy, CopyValue(f.GetValue(v), map, depth + 1));
				return copy;
			}
			return v;
		}
	}
}
