using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using BrariRio.ClientAPI;
using FTRuntime;
using UnityEngine;

/// <summary>
/// What the game's own start has fresh, made again before each test: no connection and no server
/// left from the last test, a clean engine with its own prefs folder, the game's static state as
/// the process began (so no table cached from another bundle, no handler of a gone object on a
/// static event) and, with BindData, the shipped data as the data and prefab bundles.
/// </summary>
public static class TestWorld
{
	const BindingFlags Statics = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

	static readonly List<GameServer.Server> servers = new List<GameServer.Server>();
	static readonly List<KeyValuePair<FieldInfo, object>> firstValues = new List<KeyValuePair<FieldInfo, object>>();
	static readonly List<FieldInfo> emptied = new List<FieldInfo>();
	static string prefsFolder;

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
		EngineHost.Reset();
		ResetStatics();
		AndroidIab.TestSetPurchase(null);
		if (prefsFolder != null && Directory.Exists(prefsFolder))
			Directory.Delete(prefsFolder, true);
		prefsFolder = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
		EngineHost.SetPaths(prefsFolder, DataFolder());
		EngineHost.SceneBuilder = Player.Scenes.Build;
	}

	/// <summary>The shipped data as the data bundle and both prefab bundles.</summary>
	public static void BindData()
	{
		AssetBundle bundle = AssetBundle.CreateFromFile(DataFolder());
		PrefabAssetManager.Bind(bundle);
		PrefabAssetManager.Bind(bundle, true);
		DataAssetManager.Bind(bundle);
	}

	// The first value of every static field of the game's classes, taken when the tests load, before
	// any test has run; the initializers of all the classes run then, so NetworkCenter's addresses
	// are read from the settings fixed here first. A static readonly collection is emptied instead.
	[ModuleInitializer]
	internal static void TakeFirstValues()
	{
		TcpListener free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		VersionPort = ((IPEndPoint)free.LocalEndpoint).Port;
		free.Stop();
		Environment.SetEnvironmentVariable("ZD_VERSION_URL", "http://127.0.0.1:" + VersionPort);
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

	// A new copy of an array or a collection (the first values are mostly empty ones); the value itself otherwise.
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
}
