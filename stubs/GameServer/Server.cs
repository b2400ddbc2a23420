// The stand-in for the game server and the version server: plain TCP and HTTP listeners on 127.0.0.1.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using BrariRio.ClientAPI;
using Thrift.Protocol;

namespace GameServer
{
	/// <summary>
	/// The game server speaks the frames of BrariRio.ClientAPI.Client and answers each request with
	/// what NetworkCenter expects, from one player kept in memory. The version server answers the
	/// GETs of HttpClient.VersionCheck with one frame in the body. Port 0 picks a free port; the
	/// chosen ports are GamePort and VersionPort once started.
	/// </summary>
	public class Server
	{
		public readonly Player player = new Player();
		// Every request received, in order, so that a test can see what the game sent.
		public readonly List<TBase> received = new List<TBase>();

		private readonly com.lantevan.zeo.MessageFactory factory = new com.lantevan.zeo.MessageFactory();
		private readonly com.lantevan.message.common.MessageFactory versionFactory = new com.lantevan.message.common.MessageFactory();
		private readonly TcpListener gameListener;
		private readonly TcpListener versionListener;
		private readonly List<TcpClient> connections = new List<TcpClient>();
		private volatile bool running;

		public Server(int gamePort = 0, int versionPort = 0)
		{
			gameListener = new TcpListener(IPAddress.Loopback, gamePort);
			versionListener = new TcpListener(IPAddress.Loopback, versionPort);
		}

		public int GamePort
		{
			get { return ((IPEndPoint)gameListener.LocalEndpoint).Port; }
		}

		public int VersionPort
		{
			get { return ((IPEndPoint)versionListener.LocalEndpoint).Port; }
		}

		public string VersionUrl
		{
			get { return "http://127.0.0.1:" + VersionPort; }
		}

		public void Start()
		{
			running = true;
			gameListener.Start();
			versionListener.Start();
			lock (player)
				player.webAddress = VersionUrl;
			StartThread(() => AcceptLoop(gameListener, ServeGame), "game server accept");
			StartThread(() => AcceptLoop(versionListener, ServeVersion), "version server accept");
		}

		public void Stop()
		{
			running = false;
			gameListener.Stop();
			versionListener.Stop();
			lock (connections)
			{
				foreach (TcpClient c in connections)
					c.Close();
				connections.Clear();
			}
		}

		private static void StartThread(ThreadStart body, string name)
		{
			Thread thread = new Thread(body);
			thread.IsBackground = true;
			thread.Name = name;
			thread.Start();
		}

		private void AcceptLoop(TcpListener listener, Action<TcpClient> serve)
		{
			while (running)
			{
				TcpClient client;
				try
				{
					client = listener.AcceptTcpClient();
				}
				catch (SocketException)
				{
					return;
				}
				catch (ObjectDisposedException)
				{
					return;
				}
				lock (connections)
					connections.Add(client);
				StartThread(() =>
				{
					try
					{
						serve(client);
					}
					catch (Exception e)
					{
						if (running && !(e is IOException))
							Console.Error.WriteLine("GameServer: " + e);
					}
					lock (connections)
						connections.Remove(client);
					client.Close();
				}, "game server connection");
			}
		}

		private void ServeGame(TcpClient client)
		{
			NetworkStream stream = client.GetStream();
			while (true)
			{
				Frame frame = Frame.Read(stream);
				if (frame == null)
					return;
				TBase request = factory.create(frame.MessageId, frame.Payload);
				TBase response;
				Frame reply = new Frame();
				lock (player)
				{
					if (request != null)
						received.Add(request);
					response = request == null ? null : player.Handle(request);
					// Written while the player is still as the answer left it.
					if (response != null)
						reply.Payload = factory.serialize(response);
				}
				if (response == null || frame.RequestNo == 0)
					continue;
				reply.MessageId = factory.getIndex(response);
				reply.RequestNo = frame.RequestNo;
				reply.Type = frame.Type;
				reply.GameId = frame.GameId;
				reply.UserId = frame.UserId;
				Frame.Write(stream, reply);
			}
		}

		private void ServeVersion(TcpClient client)
		{
			NetworkStream stream = client.GetStream();
			StreamReader reader = new StreamReader(stream, Encoding.ASCII);
			string requestLine = reader.ReadLine();
			while (!string.IsNullOrEmpty(reader.ReadLine()))
			{
			}
			string[] parts = requestLine == null ? new string[0] : requestLine.Split(' ');
			Uri uri = new Uri("http://127.0.0.1" + (parts.Length > 1 ? parts[1] : "/"));
			System.Collections.Specialized.NameValueCollection query = System.Web.HttpUtility.ParseQueryString(uri.Query);

			TBase answer = null;
			bool blank = false;
			lock (player)
			{
				if (uri.AbsolutePath == "/version")
				{
					// An update is offered below the newest version, and forced below the oldest that may play.
					Version version = new Version(query["version"]);
					HttpClient.VersionResponse response = new HttpClient.VersionResponse();
					response.serverUrl = "127.0.0.1:" + GamePort;
					response.forceUpdate = version < new Version(player.oldestVersion) ? "1" : "0";
					response.resourceVersion = player.resourceVersion;
					response.needUpdate = version < new Version(player.latestVersion);
					response.notes = player.latestVersion;
					response.url = GameConstant.GoogleURL;
					response.version = query["version"];
					answer = response;
				}
				else if (uri.AbsolutePath == "/resource")
				{
					// The module's packs above the client's version, up to the one that resourceVersion
					// names (USA_Russia_Halloween).
					Lantevan.common.AssetVersionInfo info = new Lantevan.common.AssetVersionInfo();
					info.AssetMap = new Dictionary<string, Lantevan.common.AssetBean>();
					int module = int.Parse(query["module"]);
					for (int v = int.Parse(query["version"]) + 1; v <= int.Parse(player.resourceVersion.Split('_')[module]); v++)
					{
						Lantevan.common.AssetBean bean = new Lantevan.common.AssetBean();
						bean.URL = VersionUrl + "/pack/" + module + "_" + v;
						bean.Size = 0;
						info.AssetMap[module + "_" + v] = bean;
					}
					answer = info;
				}
				else if (uri.AbsolutePath.StartsWith("/pack/"))
				{
					// A pack holds no art here: a blank file.
					blank = true;
				}
			}

			MemoryStream body = new MemoryStream();
			if (answer != null)
			{
				Frame frame = new Frame();
				frame.MessageId = versionFactory.getIndex(answer);
				frame.Payload = versionFactory.serialize(answer);
				Frame.Write(body, frame);
			}
			string head = (answer != null || blank ? "HTTP/1.1 200 OK" : "HTTP/1.1 404 Not Found")
				+ "\r\nContent-Type: application/octet-stream\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n";
			byte[] headBytes = Encoding.ASCII.GetBytes(head);
			stream.Write(headBytes, 0, headBytes.Length);
			body.WriteTo(stream);
			stream.Flush();
		}

		/// <summary>Arguments: [game port] [version port]; else 10000 and 8181.</summary>
		public static void Main(string[] args)
		{
			int gamePort = int.Parse(args.Length > 0 ? args[0] : "10000");
			int versionPort = int.Parse(args.Length > 1 ? args[1] : "8181");
			Server server = new Server(gamePort, versionPort);
			server.Start();
			Console.WriteLine("game server on 127.0.0.1:" + server.GamePort + ", version server on " + server.VersionUrl);
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
