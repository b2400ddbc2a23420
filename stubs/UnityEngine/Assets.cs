// Part of the plain stand-in for the Unity engine: WWW, asset bundles (a bundle is a folder) and Resources.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityEngine
{
	/// <summary>A download: file:// addresses are read at once, http:// ones on this machine with a background GET.</summary>
	public class WWW : IDisposable
	{
		static readonly HttpClient _http = new HttpClient();

		readonly string _url;
		volatile bool _isDone;
		byte[] _bytes = new byte[0];
		string _error;
		Texture2D _texture;
		AssetBundle _assetBundle;

		public WWW(string url)
		{
			_url = url;
			string path = Assets.LocalPath(url);
			if (path != null)
			{
				if (Directory.Exists(path)) _bytes = Encoding.UTF8.GetBytes(Path.GetFullPath(path));
				else if (File.Exists(path)) _bytes = File.ReadAllBytes(path);
				else _error = "Couldn't open file " + path;
				_isDone = true;
				return;
			}
			Uri uri;
			if (!Uri.TryCreate(url, UriKind.Absolute, out uri) || !uri.IsLoopback)
			{
				// Only addresses on this machine are fetched.
				_error = "Couldn't resolve host '" + (uri == null ? url : uri.Host) + "'";
				_isDone = true;
				return;
			}
			Task.Run(async () =>
			{
				try
				{
					using (HttpResponseMessage response = await _http.GetAsync(url))
					{
						byte[] body = await response.Content.ReadAsByteArrayAsync();
						if (response.IsSuccessStatusCode) _bytes = body;
						else _error = (int)response.StatusCode + " " + response.ReasonPhrase;
					}
				}
				catch (Exception e)
				{
					_error = e.Message;
				}
				_isDone = true;
			});
		}

		public string url { get { return _url; } }
		public bool isDone { get { return _isDone; } }
		/// <summary>
		/// Progress jumps straight from 0 to 1 here, while Unity's WWW reports the fraction
		/// downloaded in between.
		/// </summary>
		public float progress { get { return _isDone ? 1f : 0f; } }
		public string error { get { return _isDone ? _error : null; } }
		public byte[] bytes { get { return _isDone ? _bytes : new byte[0]; } }
		public string text { get { return _isDone ? Assets.DecodeText(_bytes) : ""; } }

		public Texture2D texture
		{
			get
			{
				if (_texture == null && _isDone && _error == null)
				{
					_texture = new Texture2D(2, 2);
					_texture.LoadImage(_bytes);
				}
				return _texture;
			}
		}

		public AssetBundle assetBundle
		{
			get
			{
				// Unity gives null for data that isn't a bundle, but here any finished download
				// without error yields a bundle object, with no folder if the bytes don't name
				// one.
				if (_assetBundle == null && _isDone && _error == null) _assetBundle = AssetBundle.FromBytes(_bytes);
				return _assetBundle;
			}
		}

		public void Dispose() { }
	}

	/// <summary>A bundle is a folder: TextAssets are name.txt, ScriptableObjects name.json, prefabs placeholders.</summary>
	public class AssetBundle : Object
	{
		internal string _folder;
		readonly Dictionary<string, Object> _loaded = new Dictionary<string, Object>();

		internal AssetBundle() { }

		// The bytes of a bundle (from WWW or a saved file) are its folder's path.
		internal static AssetBundle FromBytes(byte[] bytes)
		{
			string folder = bytes == null ? null : Encoding.UTF8.GetString(bytes).Trim();
			AssetBundle b = new AssetBundle();
			if (!string.IsNullOrEmpty(folder) && folder.IndexOf('\0') < 0 && Directory.Exists(folder)) b._folder = folder;
			else Debug.LogWarning("AssetBundle: the bytes don't name a bundle folder; its assets will be missing");
			return b;
		}

		public static AssetBundle CreateFromFile(string path)
		{
			if (Directory.Exists(path)) return new AssetBundle { _folder = path };
			if (File.Exists(path)) return FromBytes(File.ReadAllBytes(path));
			return null;
		}

		public static AssetBundleCreateRequest CreateFromMemory(byte[] binary)
		{
			AssetBundleCreateRequest req = new AssetBundleCreateRequest();
			req._assetBundle = FromBytes(binary);
			// The request is finished as soon as it is returned, whereas Unity loads the bundle in
			// the background.
			req._isDone = true;
			return req;
		}

		public bool Contains(string name) { return Assets.Exists(_folder, name); }

		public Object Load(string name) { return Load(name, typeof(Object)); }

		public Object Load(string name, Type type)
		{
			if (_destroyed) throw new NullReferenceException("The AssetBundle has been unloaded");
			string key = name + "|" + type.FullName;
			Object o;
			if (!_loaded.TryGetValue(key, out o) || o == null)
			{
				o = Assets.Load(_folder, name, type, this);
				if (o is GameObject || o is ScriptableObject) _loaded[key] = o;
			}
			return o;
		}

		public T Load<T>(string name) where T : Object { return Load(name, typeof(T)) as T; }

		public void Unload(bool unloadAllLoadedObjects)
		{
			if (unloadAllLoadedObjects)
				foreach (Object o in _loaded.Values) Engine.DestroyNow(o);
			_loaded.Clear();
			_destroyed = true;
		}
	}

	public class AssetBundleCreateRequest : AsyncOperation
	{
		internal AssetBundle _assetBundle;
		public AssetBundle assetBundle { get { return _assetBundle; } }
	}

	/// <summary>Resources read like a bundle from the shipped data folder (Application.streamingAssetsPath).</summary>
	public static class Resources
	{
		static readonly Dictionary<string, Object> _loaded = new Dictionary<string, Object>();

		public static Object Load(string path) { return Load(path, typeof(Object)); }

		public static Object Load(string path, Type systemTypeInstance)
		{
			string key = Application.streamingAssetsPath + "|" + path + "|" + systemTypeInstance.FullName;
			Object o;
			if (!_loaded.TryGetValue(key, out o) || o == null)
			{
				o = Assets.Load(Application.streamingAssetsPath, path, systemTypeInstance, null);
				if (o is GameObject || o is ScriptableObject) _loaded[key] = o;
			}
			return o;
		}

		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

		public static AsyncOperation UnloadUnusedAssets()
		{
			// Nothing is freed here and the operation is already done, while Unity unloads the
			// assets that nothing references.
			AsyncOperation op = new AsyncOperation();
			op._isDone = true;
			return op;
		}
	}

	internal static class Assets
	{
		internal static string DecodeText(byte[] bytes)
		{
			if (bytes == null) return "";
			string s = Encoding.UTF8.GetString(bytes);
			return s.Length > 0 && s[0] == '\uFEFF' ? s.Substring(1) : s;
		}

		// The file path of a file:// (or jar:file://) address, or of a plain path; null for network addresses.
		internal static string LocalPath(string url)
		{
			if (url.StartsWith("jar:")) url = url.Substring(4).Replace("!/assets", "");
			if (url.StartsWith("file://")) return Uri.UnescapeDataString(url.Substring(7));
			if (url.Contains("://")) return null;
			return url;
		}

		static string FileOf(string folder, string name, string ext)
		{
			if (folder == null) return null;
			string p = Path.Combine(folder, name + ext);
			return File.Exists(p) ? p : null;
		}

		internal static bool Exists(string folder, string name)
		{
			return FileOf(folder, name, ".txt") != null || FileOf(folder, name, ".bytes") != null || FileOf(folder, name, ".json") != null;
		}

		internal static Object Load(string folder, string name, Type type, AssetBundle bundle)
		{
			string leaf = name.Substring(name.LastIndexOf('/') + 1);
			if (type == typeof(Object) || typeof(TextAsset).IsAssignableFrom(type))
			{
				string file = FileOf(folder, name, ".txt") ?? FileOf(folder, name, ".bytes");
				if (file != null) return new TextAsset { name = leaf, _bytes = File.ReadAllBytes(file) };
				if (type != typeof(Object)) return null;
			}
			if (typeof(ScriptableObject).IsAssignableFrom(type))
			{
				string file = FileOf(folder, name, ".json");
				if (file == null) return null;
				ScriptableObject so = (ScriptableObject)Activator.CreateInstance(type, true);
				so.name = leaf;
				using (JsonDocument doc = Description.Parse(File.ReadAllText(file)))
					new Description(bundle, true).Fill(so, doc.RootElement);
				Messages.CallIfPresent(so, "Awake");
				Messages.CallIfPresent(so, "OnEnable");
				return so;
			}
			if (type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
			{
				// A prefab with a name.json file is built from that description (Description). A
				// placeholder stands in for one that the shipped data lacks; any other bundle (the
				// packs that the game downloaded) holds only its files.
				string file = FileOf(folder, name, ".json");
				if (file == null && (folder == null || Path.GetFullPath(folder) != Path.GetFullPath(Application.streamingAssetsPath))) return null;
				GameObject go = file != null ? Description.Prefab(leaf, File.ReadAllText(file), bundle) : Engine.NewPlaceholder(leaf, true);
				return typeof(Component).IsAssignableFrom(type) ? go.GetComponent(type) : go;
			}
			// Any other concrete Object type is made fresh with only a name, even when no file
			// exists, whereas Unity's loaders return null for an asset that isn't there.
			if (!type.IsAbstract)
			{
				try
				{
					Object o = (Object)Activator.CreateInstance(type, true);
					o.name = leaf;
					return o;
				}
				catch (MissingMethodException) { }
			}
			return null;
		}
	}
}
