// The start: does the Unity player's part for the game's scripts on this machine.
using System;
using UnityEngine;

namespace Player
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			EngineHost.SceneBuilder = Scenes.Build;
			Console.WriteLine("Player: not wired yet");
			return 0;
		}
	}
}
