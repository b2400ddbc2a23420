// Part of the plain stand-in for the Unity engine: the host side that drives frames, scenes, input and app events.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class EngineHost
	{
		internal static bool _inFrame;

		/// <summary>Builds a scene's root objects; called by scene loading with the scene name.</summary>
		public static Action<string> SceneBuilder;

		/// <summary>Set when the game asked to quit (Application.Quit) or the host quit.</summary>
		public static bool QuitRequested;

		/// <summary>The last address given to Application.OpenURL.</summary>
		public static string LastOpenedURL;

		/// <summary>Destroys every object at once (no callbacks) and clears time, input, invokes and coroutines.</summary>
		public static void Reset()
		{
			Engine.Clear();
			Coroutines.Clear();
			Invokes.Clear();
			Time.Reset();
			Input.Reset();
			Scenes.Reset();
			PlayerPrefs.Forget();
			QuitRequested = false;
			LastOpenedURL = null;
			_inFrame = false;
		}

		/// <summary>Runs one frame: Starts, Update, coroutines, invokes, LateUpdate, end of frame, destroys.</summary>
		public static void RunFrame(float deltaTime)
		{
			if (_inFrame) throw new InvalidOperationException("RunFrame called from inside a frame");
			_inFrame = true;
			try
			{
				Time._frameCount++;
				Time._unscaledDeltaTime = deltaTime;
				Time._deltaTime = deltaTime * Time.timeScale;
				Time._time += Time._deltaTime;
				Time._realtime += deltaTime;
				Input.BeginFrame();
				Lifecycle.RunStarts();
				Lifecycle.RunUpdate("Update");
				Coroutines.Resume(false);
				Invokes.Run();
				Lifecycle.RunUpdate("LateUpdate");
				Coroutines.Resume(true);
				Engine.RunDestroys();
				Scenes.RunPending();
			}
			finally
			{
				Input.EndFrame();
				_inFrame = false;
			}
		}

		public static void RunFrames(int count, float deltaTime)
		{
			for (int i = 0; i < count; i++) RunFrame(deltaTime);
		}

		internal static void BuildScene(string name)
		{
			Engine._sceneBuildDepth++;
			try
			{
				SceneBuilder(name);
			}
			finally
			{
				if (--Engine._sceneBuildDepth == 0) Engine.WakeDeferred();
			}
		}

		/// <summary>A scene root object standing in for one the repository doesn't hold, with these components (fields wired).</summary>
		public static GameObject BuildSceneObject(string name, params Type[] components)
		{
			GameObject go = Engine.NewPlaceholder(name, false);
			foreach (Type t in components) go.AddComponent(t);
			return go;
		}

		/// <summary>A scene's root objects from a description (root name -> object, as in a prefab description: see Description).</summary>
		public static List<GameObject> BuildSceneObjects(string description)
		{
			return Description.Scene(description);
		}

		/// <summary>The touches Input reports during the next frame only.</summary>
		public static void SetTouches(params Touch[] touches)
		{
			Input._pendingTouches = touches ?? new Touch[0];
		}

		/// <summary>The key reads as pressed (down, held and up) during the next frame only.</summary>
		public static void PressKey(KeyCode key)
		{
			Input._pendingKeys.Add(key);
		}

		/// <summary>Types the text on the open keyboard and closes it, done; false if no keyboard is open.</summary>
		public static bool Type(string text)
		{
			TouchScreenKeyboard keyboard = TouchScreenKeyboard._open;
			if (keyboard == null) return false;
			keyboard.text = text;
			keyboard.done = true;
			TouchScreenKeyboard._open = null;
			return true;
		}

		public static void SetPaths(string persistentDataPath, string streamingAssetsPath)
		{
			Application._persistentDataPath = persistentDataPath;
			Application._streamingAssetsPath = streamingAssetsPath;
			Application._dataPath = streamingAssetsPath == null ? null : Path.GetDirectoryName(Path.GetFullPath(streamingAssetsPath).TrimEnd('/', '\\'));
			if (persistentDataPath != null) Directory.CreateDirectory(persistentDataPath);
			PlayerPrefs.Forget();
		}

		/// <summary>Sends OnApplicationPause(paused) and OnApplicationFocus(!paused) to every live script.</summary>
		public static void Pause(bool paused)
		{
			Lifecycle.Broadcast("OnApplicationPause", paused);
			Lifecycle.Broadcast("OnApplicationFocus", !paused);
		}

		/// <summary>Sends OnApplicationQuit to every live script.</summary>
		public static void Quit()
		{
			QuitRequested = true;
			Lifecycle.Broadcast("OnApplicationQuit", null);
		}
	}
}
