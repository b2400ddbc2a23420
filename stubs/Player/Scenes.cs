// The start's stand-in for the scene files that the repository doesn't hold: the root components of each scene.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Player
{
	public static class Scenes
	{
		// Scene name -> its root objects, each a name and the components on it. Everything below them
		// comes from the engine's placeholders.
		public static readonly Dictionary<string, KeyValuePair<string, Type[]>[]> table = new Dictionary<string, KeyValuePair<string, Type[]>[]>
		{
		};

		static KeyValuePair<string, Type[]> Root(string name, params Type[] components)
		{
			return new KeyValuePair<string, Type[]>(name, components);
		}

		public static void Build(string scene)
		{
			KeyValuePair<string, Type[]>[] roots;
			if (!table.TryGetValue(scene, out roots))
			{
				Debug.LogWarning("Player: no scene table for " + scene);
				return;
			}
			foreach (KeyValuePair<string, Type[]> root in roots)
				EngineHost.BuildSceneObject(root.Key, root.Value);
		}
	}
}
