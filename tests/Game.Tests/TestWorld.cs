using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using FTRuntime;
using UnityEngine;

/// <summary>
/// What the game's own start has fresh, made again before each test: no connection and no server
/// left from the last test, a clean engine with its own prefs folder, the game's static state as
/// the process began (so no table cached from another bundle, no handler of a gone object on a
/// static event).
/// </summary>
public static class TestWorld
{
	const BindingFlags Statics = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

	static readonly List<GameServer.Server> servers = new List<GameServer.Server>();
	static readonly List<KeyValuePair<FieldInfo, object>> firstValues = new List<KeyValuePair<FieldInfo, object>>();
	static readonly List<FieldInfo> emptied = new List<FieldInfo>();
	static string prefsFolder;
	static readonly List<string> exceptions = new List<string>();

	/// <summary>The "Exception:" lines logged since the last Reset (Debug.LogException, and the engine's
	/// throws from Awake, Update, coroutines and invokes).</summary>
	public static List<string> LoggedExceptions { get { lock (exceptions) return new List<string>(exceptions); } }

	/// <summary>The version server's port, free when the tests load: NetworkCenter reads its address once.</summary>
	public static int VersionPort { get; private set; }

	/// <summary>The shipped data folder, found from this file wherever the build's output goes.</summary>
	public static string DataFolder([CallerFilePath] string here = "")
	{
		return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(here), "..", "..", "002_com", "data"));
	}

	/// <summary>A started server stand-in, stopped by the next Reset.</summary>
	public static GameServer.Server StartServer()
	{
		GameServer.Server server = new GameServer.Server();
		server.Start();
		servers.Add(server);
		return server;
	}

	public static void Reset()
	{
		// The old connection goes first, so that none of its replies reaches the new world.
		if (NetworkCenter.client != null)
			NetworkCenter.client.disconnect();
		foreach (GameServer.Server server in servers)
			server.Stop();
		servers.Clear();
		lock (exceptions) exceptions.Clear();
		EngineHost.Reset();
		Application.systemLanguage = SystemLanguage.English;
		ResetStatics();
		AndroidIab.TestSetPurchase(null);
		if (prefsFolder != null && Directory.Exists(prefsFolder))
			Directory.Delete(prefsFolder, true);
		prefsFolder = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
		EngineHost.SetPaths(prefsFolder, DataFolder());
		EngineHost.SceneBuilder = Player.Scenes.Build;
	}

	// The first value of every static field of the game's classes, taken when the tests load, before
	// any test has run; the initializers of all the classes run then, so NetworkCenter's addresses
	// are read from the settings fixed here first. A static readonly collection is emptied instead.
	// The statics of generic classes stay: a singleton's instance from an earlier test is destroyed
	// and reads as null.
	[ModuleInitializer]
	internal static void TakeFirstValues()
	{
		TcpListener free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		VersionPort = ((IPEndPoint)free.LocalEndpoint).Port;
		free.Stop();
		Environment.SetEnvironmentVariable("ZD_VERSION_URL", "http://127.0.0.1:" + VersionPort);
		Console.SetOut(new LogWatch(Console.Out, exceptions));
		foreach (Type t in typeof(NetworkCenter).Assembly.GetTypes())
		{
			if (t.ContainsGenericParameters || t.IsInterface || t.IsDefined(typeof(CompilerGeneratedAttribute), false))
				continue;
			foreach (FieldInfo f in t.GetFields(Statics))
			{
				if (f.IsLiteral)
					continue;
				if (!f.IsInitOnly)
					firstValues.Add(new KeyValuePair<FieldInfo, object>(f, Copy(f.GetValue(null))));
				else if (f.FieldType.GetMethod("Clear", BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null) != null)
					emptied.Add(f);
			}
		}
	}

	// A new shallow copy of an array or a collection (the first values are mostly empty ones); the
	// value itself otherwise.
	static object Copy(object value)
	{
		if (value == null || value is string || value.GetType().IsValueType || value is Delegate)
			return value;
		Array array = value as Array;
		if (array != null)
			return array.Clone();
		Type type = value.GetType();
		ConstructorInfo copy = type.GetConstructors().FirstOrDefault(c => c.GetParameters().Length == 1
			&& c.GetParameters()[0].ParameterType != typeof(object) && c.GetParameters()[0].ParameterType.IsAssignableFrom(type));
		return copy == null ? value : copy.Invoke(new[] { value });
	}

	static void ResetStatics()
	{
		foreach (KeyValuePair<FieldInfo, object> first in firstValues)
			first.Key.SetValue(null, Copy(first.Value));
		foreach (FieldInfo f in emptied)
		{
			object collection = f.GetValue(null);
			lock (collection)
				f.FieldType.GetMethod("Clear", Type.EmptyTypes).Invoke(collection, null);
		}
	}

	// Runs frames, letting the server's replies in, until done or the seconds are over in real time
	// (replies come on other threads, so a busy machine may need more frames than usual).
	public static bool RunUntil(Func<bool> done, float seconds = 5)
	{
		Stopwatch clock = Stopwatch.StartNew();
		while (clock.Elapsed.TotalSeconds < seconds)
		{
			if (done()) return true;
			Thread.Sleep(5);
			EngineHost.RunFrame(0.05f);
		}
		return done();
	}

	/// <summary>
	/// Boots as the start does (Player.Program.Boot) against a new server stand-in on the version port,
	/// with the start's player (past the tutorial, the day's login bonus taken), and runs until the
	/// Menu has loaded. setUp changes the server's player first; newPlayer keeps the server's new
	/// player (no name, no tutorial done), and the boot then ends where the game takes it.
	/// atTheChoice stops at the log-in choice in BootStrap, for the test to choose.
	/// </summary>
	public static GameServer.Server Boot(bool newPlayer = false, Action<GameServer.Player> setUp = null, bool atTheChoice = false)
	{
		GameServer.Server server = new GameServer.Server(0, VersionPort);
		server.Start();
		servers.Add(server);
		if (!newPlayer)
		{
			Player.Program.PastTheTutorial(server);
			// The day's login bonus was taken at an earlier log-in: no calendar over the Menu.
			lock (server.player) server.player.lastLogonDay = DateTime.Now.Date;
		}
		if (setUp != null)
			lock (server.player) setUp(server.player);
		string scene = Player.Program.Boot(server, 300, !atTheChoice);
		if (!newPlayer && !atTheChoice && scene != "Menu")
			throw new InvalidOperationException("The boot ended in " + scene + ", not the Menu");
		return server;
	}

	/// <summary>The world map's light has swept it: its regions show and its back key works.</summary>
	public static bool WorldMapShown()
	{
		return GameObject.Find("WorldMap/Points/Region1") != null && GameObject.Find("WorldMap/GrayBg") == null && !GameGlobal.isAnimationPlay;
	}

	/// <summary>
	/// From the Menu to the world map; runs until the light has swept it and its regions show.
	/// </summary>
	public static void OpenWorldMap()
	{
		Tap("Airfield/Airfield(Clone)/Image");
		if (!RunUntil(WorldMapShown, 10))
			throw new InvalidOperationException("The world map didn't show; the scene is " + Application.loadedLevelName);
	}

	/// <summary>
	/// From the Menu into a stage's battle as a player goes: the world map, the region of the stage's
	/// series, the stage (on the chapter that the map opens at), the briefing's accept; runs until
	/// Test_Qi has loaded. The player has seen the world map's one-time tips before.
	/// </summary>
	public static void PlayStage(int taskId)
	{
		PlayerPrefControler.firstOpenRandomMission = 1;
		PlayerPrefControler.firstFail = 1;
		OpenWorldMap();
		Tap("WorldMap/Points/Region" + taskId / 1000 % 100);
		EventOnTaskPrefab stage = null;
		if (!RunUntil(() => (stage = UnityEngine.Object.FindObjectsOfType<EventOnTaskPrefab>().FirstOrDefault(s => s.GetTaskId() == taskId
			&& s.transform.root.name == "TasksUI" && s.gameObject.activeInHierarchy)) != null))
			throw new InvalidOperationException("No stage " + taskId + " on the chapter map");
		Tap(stage.taskImage);
		TaskAndFriendChoose briefing = null;
		if (!RunUntil(() => (briefing = UnityEngine.Object.FindObjectOfType<TaskAndFriendChoose>()) != null
			&& briefing.accept.touchableObject.isTouchAble && briefing.transform.position.y == 0))
			throw new InvalidOperationException("No briefing of stage " + taskId);
		Tap(briefing.accept);
		if (!RunUntil(() => Application.loadedLevelName == SceneType.Test_Qi.ToString() && !LoadingView.isLoading, 10))
			throw new InvalidOperationException("Stage " + taskId + " ended in " + Application.loadedLevelName + ", not the battle");
	}

	/// <summary>The active scene object at this path ("Root/Child/..."), as GameObject.Find finds it.</summary>
	public static GameObject Find(string path)
	{
		GameObject found = GameObject.Find(path);
		if (found == null)
			throw new InvalidOperationException("No active object " + path);
		return found;
	}

	/// <summary>A finger down and up at the object's spot, a frame each.</summary>
	public static void Tap(string path) { Tap(Find(path).transform); }

	public static void Tap(Component target)
	{
		Vector3 screen = Camera2D.instance.camera.WorldToScreenPoint(target.transform.position);
		Vector2 point = new Vector2(screen.x, screen.y);
		EngineHost.SetTouches(new Touch { fingerId = 1, position = point, phase = TouchPhase.Began });
		EngineHost.RunFrame(0.05f);
		EngineHost.SetTouches(new Touch { fingerId = 1, position = point, phase = TouchPhase.Ended });
		EngineHost.RunFrame(0.05f);
	}

	/// <summary>The back key, pressed for one frame.</summary>
	public static void Back()
	{
		EngineHost.PressKey(KeyCode.Escape);
		EngineHost.RunFrame(0.05f);
	}
}

/// <summary>Passes the console's output on and keeps the lines that tell of an exception.</summary>
class LogWatch : TextWriter
{
	readonly TextWriter inner;
	readonly List<string> exceptions;

	public LogWatch(TextWriter inner, List<string> exceptions) { this.inner = inner; this.exceptions = exceptions; }
	public override Encoding Encoding { get { return inner.Encoding; } }
	public override void Write(char value) { inner.Write(value); }
	public override void Write(string value) { inner.Write(value); }

	public override void WriteLine(string value)
	{
		if (value != null && value.StartsWith("Exception: "))
			lock (exceptions) exceptions.Add(value);
		inner.WriteLine(value);
	}
}

