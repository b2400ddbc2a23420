// The start: does the Unity player's part for the game's scripts on this machine.
using System;
using System.IO;
using System.Threading;
using UnityEngine;

namespace Player
{
	public static class Program
	{
		const float FrameTime = 1f / 30;

		public static int Main(string[] args)
		{
			GameServer.Server server = new GameServer.Server();
			server.Start();
			int id = PastTheTutorial(server);
			try
			{
				string scene = Boot(server, 30 * 30);
				if (scene != SceneType.Menu.ToString() || UserInformation.userID != id)
				{
					Console.WriteLine("Player: the menu wasn't reached (scene " + scene + ")");
					return 1;
				}
				Console.WriteLine("Player: in the Menu as player " + UserInformation.userID + " (" + UserInformation.nickName
					+ "), coins " + UserInformation.coins + ", level " + UserInformation.level);
				return 0;
			}
			finally
			{
				EngineHost.Quit();
				server.Stop();
			}
		}

		/// <summary>The start's player: one past the tutorial, so that the boot ends in the Menu. Returns its id.</summary>
		public static int PastTheTutorial(GameServer.Server server)
		{
			lock (server.player)
			{
				server.player.info.Tutorial = 17;
				if (string.IsNullOrEmpty(server.player.info.NickName))
					server.player.info.NickName = "Player";
				return server.player.info.UserId;
			}
		}

		/// <summary>
		/// Points the game at the server stand-ins, builds the BootStrap scene and runs frames of real
		/// time, choosing Guest when the log-in choice takes it, until the boot has loaded its next scene
		/// or maxFrames have run. Returns the scene loaded then. Without chooseGuest it returns as soon
		/// as the choice is offered, leaving it to the user.
		/// </summary>
		public static string Boot(GameServer.Server server, int maxFrames, bool chooseGuest = true)
		{
			Environment.SetEnvironmentVariable("ZD_VERSION_URL", server.VersionUrl);
			EngineHost.SetPaths(Path.Combine(Path.GetTempPath(), "player-" + Guid.NewGuid().ToString("N")), GameServer.Player.DataFolder());
			EngineHost.SceneBuilder = Scenes.Build;
			Application.LoadLevel(SceneType.BootStrap.ToString());
			bool chosen = false;
			for (int frame = 0; frame < maxFrames; frame++)
			{
				Thread.Sleep((int)(FrameTime * 1000));
				EngineHost.RunFrame(FrameTime);
				ChooseLogon choose = UnityEngine.Object.FindObjectOfType<ChooseLogon>();
				if (!chosen && choose != null && choose.delegateGuest != null)
				{
					if (!chooseGuest)
						break;
					Console.WriteLine("Player: choosing Guest");
					choose.transform.Find("Guest").GetComponent<BaseButton>().delegateUpEvent();
					chosen = true;
				}
				if (Application.loadedLevelName != SceneType.BootStrap.ToString() && !LoadingView.isLoading)
					break;
			}
			return Application.loadedLevelName;
		}
	}
}
