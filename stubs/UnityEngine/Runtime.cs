// Part of the plain stand-in for the Unity engine: time, input, application, screen, logging and player prefs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class Time
	{
		internal static double _time, _realtime;
		internal static float _deltaTime, _unscaledDeltaTime;
		internal static int _frameCount;
		static float _timeScale = 1f;

		public static float time { get { return (float)_time; } }
		public static float deltaTime { get { return _deltaTime; } }
		public static float realtimeSinceStartup { get { return (float)_realtime; } }
		public static int frameCount { get { return _frameCount; } }

		public static float timeScale
		{
			get { return _timeScale; }
			set
			{
				if (value < 0f) throw new ArgumentException("Time.timeScale can't be negative");
				_timeScale = value;
			}
		}

		internal static void Reset()
		{
			_time = _realtime = 0;
			_deltaTime = _unscaledDeltaTime = 0f;
			_frameCount = 0;
			_timeScale = 1f;
		}
	}

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public Vector2 deltaPosition;
		public float deltaTime;
		public TouchPhase phase;
	}

	public static class Input
	{
		internal static Touch[] _pendingTouches = new Touch[0], _touches = new Touch[0];
		internal static readonly HashSet<KeyCode> _pendingKeys = new HashSet<KeyCode>(), _keys = new HashSet<KeyCode>();

		public static Touch[] touches { get { return (Touch[])_touches.Clone(); } }
		public static int touchCount { get { return _touches.Length; } }
		public static Touch GetTouch(int index) { return _touches[index]; }

		public static bool GetKeyDown(KeyCode key) { return _keys.Contains(key); }

		internal static void BeginFrame()
		{
			_touches = _pendingTouches;
			_pendingTouches = new Touch[0];
			_keys.Clear();
			_keys.UnionWith(_pendingKeys);
			_pendingKeys.Clear();
		}

		internal static void EndFrame()
		{
			_touches = new Touch[0];
			_keys.Clear();
		}

		internal static void Reset()
		{
			_pendingTouches = new Touch[0];
			_pendingKeys.Clear();
			TouchScreenKeyboard._open = null;
			EndFrame();
		}
	}

	/// <summary>The on-screen keyboard: Open shows it over a text; the host types into the open one (EngineHost.Type).</summary>
	public class TouchScreenKeyboard
	{
		internal static TouchScreenKeyboard _open;

		public string text { get; internal set; }
		public bool done { get; internal set; }

		public static TouchScreenKeyboard Open(string text)
		{
			_open = new TouchScreenKeyboard { text = text };
			return _open;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// The size is fixed at 960 by 640, unlike Unity, which reports the real screen or window
		/// size.
		/// </summary>
		public static int width { get { return 960; } }
		public static int height { get { return 640; } }
		public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
		public static bool autorotateToPortrait { get; set; }
		public static bool autorotateToPortraitUpsideDown { get; set; }
		public static bool autorotateToLandscapeLeft { get; set; } = true;
		public static bool autorotateToLandscapeRight { get; set; } = true;
	}

	public static class Application
	{
		internal static string _persistentDataPath, _streamingAssetsPath, _dataPath;
		internal static string _loadedLevelName = "";
		internal static readonly List<string> _levelNames = new List<string>();

		/// <summary>The device language; the host may change it.</summary>
		public static SystemLanguage systemLanguage = SystemLanguage.English;
		/// <summary>The network state; the host may change it.</summary>
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

		public static string persistentDataPath
		{
			get
			{
				if (_persistentDataPath == null)
				{
					// Each process gets a new folder named by its id, so PlayerPrefs and saved
					// files do not carry over between runs unless _persistentDataPath is set
					// first; Unity's path stays the same from run to run.
					_persistentDataPath = Path.Combine(Path.GetTempPath(), "engine-standin-" + Environment.ProcessId);
					Directory.CreateDirectory(_persistentDataPath);
				}
				return _persistentDataPath;
			}
		}

		public static string streamingAssetsPath { get { return _streamingAssetsPath ?? Path.Combine(dataPath, "StreamingAssets"); } }
		public static string dataPath { get { return _dataPath ?? AppContext.BaseDirectory; } }

		/// <summary>
		/// This is always Android, whatever machine runs the code, unlike Unity, which reports the
		/// actual platform.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

		/// <summary>
		/// The URL is only stored in EngineHost.LastOpenedURL and nothing is opened, where Unity
		/// hands it to the system browser.
		/// </summary>
		public static void OpenURL(string url) { EngineHost.LastOpenedURL = url; }

		public static void Quit()
		{
			if (!EngineHost.QuitRequested) EngineHost.Quit();
		}

		public static string loadedLevelName { get { return _loadedLevelName; } }

		public static void LoadLevel(string name) { Scenes.Request(name, null); }

		public static AsyncOperation LoadLevelAsync(string name)
		{
			AsyncOperation op = new AsyncOperation();
			Scenes.Request(name, op);
			return op;
		}
	}

	internal static class Scenes
	{
		internal static string _pending;
		internal static AsyncOperation _pendingOp;
		internal static int _requestFrame;

		internal static void Request(string name, AsyncOperation op)
		{
			if (op == null && !EngineHost._inFrame)
			{
				Load(name);
				return;
			}
			if (_pendingOp != null) _pendingOp._isDone = true;
			_pending = name;
			_pendingOp = op;
			_requestFrame = Time._frameCount;
		}

		// End of frame: a plain load happens at the end of the frame that asked; an async one a frame later.
		internal static void RunPending()
		{
			if (_pending == null) return;
			if (_pendingOp != null && (Time._frameCount <= _requestFrame || !_pendingOp.allowSceneActivation))
			{
				_pendingOp._progress = 0.9f;
				return;
			}
			string name = _pending;
			AsyncOperation op = _pendingOp;
			_pending = null;
			_pendingOp = null;
			Load(name);
			if (op != null) op._isDone = true;
		}

		internal static void Load(string name)
		{
			foreach (GameObject go in Engine.SceneObjects())
				if (go.transform._parent == null && !go._keepOnLoad) Engine.DestroyNow(go);
			Application._loadedLevelName = name;
			if (!Application._levelNames.Contains(name)) Application._levelNames.Add(name);
			if (EngineHost.SceneBuilder != null) EngineHost.BuildScene(name);
		}

		internal static void Reset()
		{
			_pending = null;
			_pendingOp = null;
			Application._loadedLevelName = "";
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void Log(object message, Object context) { Log(message); }
		public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
		public static void LogWarning(object message, Object context) { LogWarning(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
		public static void LogError(object message, Object context) { LogError(message); }
		public static void LogException(Exception exception) { Console.WriteLine("Exception: " + exception); }
		public static void LogException(Exception exception, Object context) { LogException(exception); }
	}

	/// <summary>Player preferences, kept as JSON in Application.persistentDataPath (written on every change).</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, JsonElement> _values;

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

		static Dictionary<string, JsonElement> Values
		{
			get
			{
				if (_values == null)
				{
					_values = new Dictionary<string, JsonElement>();
					if (File.Exists(FilePath))
					{
						try { _values = JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath)); }
						catch (JsonException e) { Debug.LogError("PlayerPrefs file unreadable: " + e.Message); }
					}
				}
				return _values;
			}
		}

		internal static void Forget() { _values = null; }

		static void Put(string key, object value)
		{
			Values[key] = JsonSerializer.SerializeToElement(value);
			Save();
		}

		public static void SetInt(string key, int value) { Put(key, value); }
		public static void SetFloat(string key, float value) { Put(key, value); }
		public static void SetString(string key, string value) { Put(key, value ?? ""); }

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue)
		{
			JsonElement e;
			if (!Values.TryGetValue(key, out e) || e.ValueKind != JsonValueKind.Number) return defaultValue;
			int i;
			return e.TryGetInt32(out i) ? i : defaultValue;
		}

		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue)
		{
			JsonElement e;
			if (!Values.TryGetValue(key, out e) || e.ValueKind != JsonValueKind.Number) return defaultValue;
			return e.GetSingle();
		}

		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue)
		{
			JsonElement e;
			if (!Values.TryGetValue(key, out e) || e.ValueKind != JsonValueKind.String) return defaultValue;
			return e.GetString();
		}

		public static void DeleteAll()
		{
			Values.Clear();
			Save();
		}

		public static void Save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
		}
	}
}
