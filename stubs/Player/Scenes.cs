// The start's stand-in for the scene files that the repository doesn't hold: one description per scene.
using System.Reflection;
using UnityEngine;

namespace Player
{
	/// <summary>
	/// The scene table: for each scene that the code loads, a constant of its name in Scenes/ holding
	/// the scene's root objects as a description (root name -> object, in the format of the prefab
	/// descriptions in 002_com/data: components with their fields, "position", "active", "children").
	/// Everything below what it names comes from the engine's placeholders.
	/// </summary>
	public static partial class Scenes
	{
		public static void Build(string scene)
		{
			FieldInfo description = typeof(Scenes).GetField(scene, BindingFlags.Static | BindingFlags.NonPublic);
			if (description == null)
			{
				Debug.LogWarning("Player: no scene table for " + scene);
				return;
			}
			EngineHost.BuildSceneObjects((string)description.GetValue(null));
		}
	}
}
