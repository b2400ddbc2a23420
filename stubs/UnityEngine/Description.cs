// Part of the plain stand-in for the Unity engine: objects built from descriptions, which stand in for the prefab
// files (name.json in a bundle's folder) and the scene files (the host's scene table) that the repository doesn't hold.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
	/// <summary>
	/// One description. An object is a JSON object of its component type names (each with its fields)
	/// and "position" (local, [x, y, z]), "active" (false: it starts inactive) and "children" (child
	/// name -> object). A prefab is one object; a scene is root name -> object. The objects named have
	/// those components and no others; below them the placeholders answer. Fields are set before Awake
	/// and before the placeholders wire the rest; a field given stays as given (null stays null). A
	/// field's value: "/a/b" is the object at that path in the same description (a prefab's paths
	/// start at its root), made as a placeholder if not named; another string is an asset's path; a
	/// number where an array or list of objects goes gives that many: blank pictures (missing art), or
	/// placeholder children field0, field1...; [x, y, z] fills a struct's fields in order.
	/// </summary>
	internal sealed class Description
	{
		const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		readonly AssetBundle _bundle;
		readonly bool _asset;
		readonly List<KeyValuePair<GameObject, JsonElement>> _named = new List<KeyValuePair<GameObject, JsonElement>>();
		// A prefab's root, or a scene's roots.
		readonly List<GameObject> _roots = new List<GameObject>();
		// The fields that the description gives, which the placeholders leave as given (a null stays null).
		readonly Dictionary<Component, HashSet<string>> _given = new Dictionary<Component, HashSet<string>>();
		bool _isScene;

		internal Description(AssetBundle bundle, bool asset)
		{
			_bundle = bundle;
			_asset = asset;
		}

		internal static JsonDocument Parse(string json)
		{
			return JsonDocument.Parse(json, new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip });
		}

		internal static GameObject Prefab(string name, string json, AssetBundle bundle)
		{
			Description d = new Description(bundle, true);
			using (JsonDocument doc = Parse(json))
			{
				d._roots.Add(d.Make(name, doc.RootElement, null));
				d.Finish();
			}
			return d._roots[0];
		}

		internal static List<GameObject> Scene(string json)
		{
			Description d = new Description(null, false);
			d._isScene = true;
			Engine._sceneBuildDepth++;
			try
			{
				using (JsonDocument doc = Parse(json))
				{
					foreach (JsonProperty p in doc.RootElement.EnumerateObject())
						d._roots.Add(d.Make(p.Name, p.Value, null));
					d.Finish();
				}
			}
			finally
			{
				if (--Engine._sceneBuildDepth == 0) Engine.WakeDeferred();
			}
			return d._roots;
		}

		static bool IsKey(string name)
		{
			return name == "position" || name == "active" || name == "children";
		}

		// The objects first, so that fields can point at any of them; nothing is wired while they are built.
		GameObject Make(string name, JsonElement json, Transform parent)
		{
			GameObject go = new GameObject(name, false, _asset);
			go._described = true;
			if (parent != null) go.transform.SetParent(parent, false);
			_named.Add(new KeyValuePair<GameObject, JsonElement>(go, json));
			JsonElement v;
			if (json.TryGetProperty("position", out v)) go.transform._localPosition = (Vector3)Read(v, typeof(Vector3), null, null);
			if (json.TryGetProperty("active", out v) && v.ValueKind == JsonValueKind.False) go._activeSelf = false;
			if (json.TryGetProperty("children", out v))
				foreach (JsonProperty c in v.EnumerateObject()) Make(c.Name, c.Value, go.transform);
			return go;
		}

		void Finish()
		{
			foreach (KeyValuePair<GameObject, JsonElement> o in _named)
				foreach (JsonProperty p in o.Value.EnumerateObject())
				{
					if (IsKey(p.Name)) continue;
					Type t = Engine.FindType(p.Name);
					if (t == null || !Engine.CanCreate(t)) Debug.LogWarning("Description of " + o.Key.name + ": no component type " + p.Name);
					else if (Own(o.Key, t) == null) o.Key.AddComponent(t);
				}
			foreach (KeyValuePair<GameObject, JsonElement> o in _named)
				foreach (JsonProperty p in o.Value.EnumerateObject())
				{
					Type t = IsKey(p.Name) ? null : Engine.FindType(p.Name);
					Component c = t == null ? null : Own(o.Key, t);
					if (c != null) Fill(c, p.Value);
				}
			foreach (KeyValuePair<GameObject, JsonElement> o in _named) o.Key.isPlaceholder = true;
			foreach (KeyValuePair<GameObject, JsonElement> o in _named)
				foreach (Component c in o.Key._components.ToArray())
					if (!(c is Transform) && !c._destroyed) Placeholders.Wire(c, _given.ContainsKey(c) ? _given[c] : null);
		}

		static Component Own(GameObject go, Type t)
		{
			return go._components.Find(c => !c._destroyed && c.GetType() == t);
		}

		/// <summary>Sets the public and [SerializeField] fields that the JSON names.</summary>
		internal void Fill(object target, JsonElement json)
		{
			if (json.ValueKind != JsonValueKind.Object) return;
			HashSet<string> known = new HashSet<string>();
			for (Type t = target.GetType(); t != null && t != typeof(object) && t != typeof(ScriptableObject) && t != typeof(Object); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(Flags))
				{
					if (!Placeholders.IsSerialized(f)) continue;
					known.Add(f.Name);
					JsonElement value;
					if (!json.TryGetProperty(f.Name, out value)) continue;
					f.SetValue(target, Read(value, f.FieldType, target as Component, f.Name));
					if (target is Component)
					{
						if (!_given.ContainsKey((Component)target)) _given[(Component)target] = new HashSet<string>();
						_given[(Component)target].Add(f.Name);
					}
				}
			}
			if (target is Component)
				foreach (JsonProperty p in json.EnumerateObject())
					if (!known.Contains(p.Name))
						Debug.LogWarning("Description: " + target.GetType().Name + " has no serialized field " + p.Name);
		}

		object Read(JsonElement v, Type type, Component owner, string field)
		{
			if (v.ValueKind == JsonValueKind.Null) return type.IsValueType ? Activator.CreateInstance(type) : null;
			if (type == typeof(string)) return v.ValueKind == JsonValueKind.String ? v.GetString() : v.GetRawText();
			if (type.IsEnum)
				return v.ValueKind == JsonValueKind.String ? Enum.Parse(type, v.GetString(), true) : Enum.ToObject(type, v.GetInt64());
			if (type == typeof(bool)) return v.ValueKind == JsonValueKind.True || (v.ValueKind == JsonValueKind.Number && v.GetDouble() != 0);
			if (type.IsPrimitive || type == typeof(decimal))
			{
				if (v.ValueKind == JsonValueKind.String) return Convert.ChangeType(v.GetString(), type, System.Globalization.CultureInfo.InvariantCulture);
				return Convert.ChangeType(v.GetDouble(), type, System.Globalization.CultureInfo.InvariantCulture);
			}
			if (typeof(Object).IsAssignableFrom(type))
			{
				if (v.ValueKind != JsonValueKind.String) return null;
				string path = v.GetString();
				if (path.StartsWith("/")) return Resolve(path, type);
				return _bundle != null ? _bundle.Load(path, type) : Resources.Load(path, type);
			}
			bool isList = type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>);
			if (type.IsArray || isList)
			{
				Type et = isList ? type.GetGenericArguments()[0] : type.GetElementType();
				List<object> items = new List<object>();
				if (v.ValueKind == JsonValueKind.Array)
					foreach (JsonElement e in v.EnumerateArray()) items.Add(Read(e, et, owner, field));
				else if (v.ValueKind == JsonValueKind.Number && typeof(Object).IsAssignableFrom(et))
					for (int i = 0; i < v.GetInt32(); i++) items.Add(Blank(et, owner, field + i));
				if (isList)
				{
					IList list = (IList)Activator.CreateInstance(type);
					foreach (object item in items) list.Add(item);
					return list;
				}
				Array a = Array.CreateInstance(et, items.Count);
				for (int i = 0; i < items.Count; i++) a.SetValue(items[i], i);
				return a;
			}
			object obj = type.IsValueType ? Activator.CreateInstance(type) : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type);
			if (v.ValueKind == JsonValueKind.Array && type.IsValueType)
			{
				// [x, y, z]: the struct's fields in order.
				FieldInfo[] fs = Array.FindAll(type.GetFields(Flags), f => !f.IsStatic);
				int i = 0;
				foreach (JsonElement e in v.EnumerateArray())
				{
					if (i == fs.Length) break;
					fs[i].SetValue(obj, Read(e, fs[i].FieldType, null, null));
					i++;
				}
				return obj;
			}
			if (v.ValueKind != JsonValueKind.Object) return type.IsValueType ? obj : null;
			if (!type.IsValueType)
			{
				ConstructorInfo ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				if (ctor != null) obj = ctor.Invoke(null);
			}
			for (Type t = type; t != null && t != typeof(object) && t != typeof(ValueType); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(Flags))
				{
					JsonElement fv;
					if (f.IsStatic || f.IsLiteral || !v.TryGetProperty(f.Name, out fv)) continue;
					f.SetValue(obj, Read(fv, f.FieldType, null, null));
				}
			return obj;
		}

		// One of a counted array: a placeholder child of that name for objects, a blank picture for the rest.
		Object Blank(Type type, Component owner, string name)
		{
			if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
				return owner == null ? null : As(Path(owner.transform, name), type, name);
			if (type.IsAbstract || type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null)
				return null;
			Object blank = (Object)Activator.CreateInstance(type, true);
			blank.name = name;
			return blank;
		}

		// "/a/b": from a prefab's root, or from a scene's roots.
		Object Resolve(string path, Type type)
		{
			string[] parts = path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
			Transform t;
			int first = 0;
			if (_roots.Count == 0)
			{
				Debug.LogError("Description: " + path + " outside an object's description");
				return null;
			}
			if (!_isScene) t = _roots[0].transform;
			else
			{
				GameObject root = parts.Length == 0 ? null : _roots.Find(r => r.name == parts[0]);
				if (root == null)
				{
					Debug.LogError("Description: no scene object " + path);
					return null;
				}
				t = root.transform;
				first = 1;
			}
			string rest = string.Join("/", parts, first, parts.Length - first);
			return As(rest.Length == 0 ? t : Path(t, rest), type, path);
		}

		Transform Path(Transform from, string path)
		{
			Transform t = from;
			foreach (string part in path.Split('/'))
			{
				Transform next = t.FindStrict(part);
				if (next == null)
				{
					next = Engine.NewPlaceholder(part, _asset).transform;
					next.SetParent(t, false);
				}
				t = next;
			}
			return t;
		}

		static Object As(Transform t, Type type, string path)
		{
			if (type == typeof(GameObject)) return t.gameObject;
			if (type == typeof(Transform)) return t;
			Component c = t.gameObject.GetComponent(type);
			if (c == null) Debug.LogError("Description: " + path + " has no " + type.Name);
			return c;
		}
	}
}
