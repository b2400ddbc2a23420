// Frames on the game connection (all integers big-endian):
//   int32  length of the rest of the frame (header + payload)
//   int16  message id, from the message factory's getIndex
//   int32  request number: > 0 on a request and on its reply, 0 on a message that needs no reply
//   int32  type, as given to sendRequest/sendInfo (0 for game messages)
//   int32  game id (setGameID)
//   uint32 user id (setUserID; 0 before log-in)
//   bytes  the message in the Thrift compact protocol (the factory's serialize/create)
// The server answers a request with one frame carrying the same request number.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Thrift.Protocol;

namespace BrariRio.ClientAPI
{
	/// <summary>
	/// The game's TCP client. Replies and timeouts are called back on the client's own threads,
	/// never on the caller's.
	/// </summary>
	public class Client : IClient
	{
		private class Pending
		{
			public onMessage callback;
			public object state;
			public Timer timer;
		}

		private readonly int timeoutSeconds;
		private readonly IGameMessageFactory factory;
		private readonly object sync = new object();
		private readonly Dictionary<int, Pending> pending = new Dictionary<int, Pending>();

		private TcpClient tcp;
		private NetworkStream stream;
		private volatile bool connected;
		private int lastRequestNo;
		private int gameID;
		private uint userID;
		private onDisconnect disconnectCallback;
		private onLogger logCallback;

		/// <summary>
		/// timeoutSeconds bounds both a connect attempt and the wait for each reply; a request with no
		/// reply in that time is called back with null.
		/// </summary>
		public Client(int timeoutSeconds, IGameMessageFactory factory)
		{
			this.timeoutSeconds = timeoutSeconds;
			this.factory = factory;
		}

		public void setGameID(int gameID)
		{
			this.gameID = gameID;
		}

		public void setUserID(uint userID)
		{
			this.userID = userID;
		}

		public void regDisconnect(onDisconnect callback)
		{
			disconnectCallback = callback;
		}

		public void regLogCallback(onLogger callback)
		{
			logCallback = callback;
		}

		public bool hasConnected()
		{
			return connected;
		}

		/// <summary>Connects in the background and then calls back, whether it worked or not.</summary>
		public void connect(string ip, int port, onConnect callback, object state)
		{
			Thread thread = new Thread(() =>
			{
				TcpClient newTcp = new TcpClient();
				try
				{
					if (!newTcp.ConnectAsync(ip, port).Wait(timeoutSeconds * 1000))
						throw new TimeoutException("connect timed out");
					lock (sync)
					{
						tcp = newTcp;
						stream = newTcp.GetStream();
						connected = true;
					}
					Log("connect", "connected to " + ip + ":" + port);
					Thread receiver = new Thread(() => ReceiveLoop(newTcp));
					receiver.IsBackground = true;
					receiver.Name = "ClientAPI receive";
					receiver.Start();
				}
				catch (Exception e)
				{
					newTcp.Close();
					Log("connect", "failed to connect to " + ip + ":" + port + ": " + e.GetBaseException().Message);
				}
				if (callback != null)
					callback(state);
			});
			thread.IsBackground = true;
			thread.Start();
		}

		/// <summary>Closes the connection without calling the disconnect callback; waiting requests get null.</summary>
		public void disconnect()
		{
			TcpClient old;
			lock (sync)
			{
				old = tcp;
				tcp = null;
				stream = null;
				connected = false;
			}
			if (old != null)
				old.Close();
			FailAll();
		}

		public void sendRequest(int type, TBase message, onMessage callback, object state)
		{
			int requestNo = Interlocked.Increment(ref lastRequestNo);
			Pending p = new Pending();
			p.callback = callback;
			p.state = state;
			lock (sync)
				pending[requestNo] = p;
			p.timer = new Timer(_ => Complete(requestNo, null), null, timeoutSeconds * 1000, Timeout.Infinite);
			if (!Send(type, requestNo, message))
				Complete(requestNo, null);
		}

		public void sendInfo(int type, TBase message)
		{
			Send(type, 0, message);
		}

		public void sendInfo(TBase message)
		{
			sendInfo(0, message);
		}

		private bool Send(int type, int requestNo, TBase message)
		{
			Frame frame = new Frame();
			frame.MessageId = factory.getIndex(message);
			frame.RequestNo = requestNo;
			frame.Type = type;
			frame.GameId = gameID;
			frame.UserId = userID;
			frame.Payload = factory.serialize(message);
			lock (sync)
			{
				if (!connected)
				{
					Log("send", "not connected, " + message.GetType().Name + " not sent");
					return false;
				}
				try
				{
					Frame.Write(stream, frame);
				}
				catch (IOException e)
				{
					// The receive thread sees the broken connection too and reports it.
					Log("send", e.Message);
					return false;
				}
			}
			return true;
		}

		private void ReceiveLoop(TcpClient own)
		{
			try
			{
				NetworkStream input = own.GetStream();
				while (true)
				{
					Frame frame = Frame.Read(input);
					if (frame == null)
						break;
					TBase message = factory.create(frame.MessageId, frame.Payload);
					if (frame.RequestNo == 0 || !Complete(frame.RequestNo, message))
						Log("receive", "unexpected message " + frame.MessageId + " for request " + frame.RequestNo);
				}
			}
			catch (Exception e)
			{
				Log("receive", e.GetBaseException().Message);
			}

			bool dropped;
			lock (sync)
			{
				// After disconnect(), or after a newer connect, tcp is no longer this connection.
				dropped = tcp == own;
				if (dropped)
				{
					tcp = null;
					stream = null;
					connected = false;
				}
			}
			own.Close();
			if (dropped)
			{
				FailAll();
				if (disconnectCallback != null)
					disconnectCallback();
			}
		}

		/// <summary>Calls a waiting request back once; false when it is no longer waiting.</summary>
		private bool Complete(int requestNo, TBase message)
		{
			Pending p;
			lock (sync)
			{
				if (!pending.TryGetValue(requestNo, out p))
					return false;
				pending.Remove(requestNo);
			}
			if (p.timer != null)
				p.timer.Dispose();
			try
			{
				if (p.callback != null)
					p.callback(message, p.state);
			}
			catch (Exception e)
			{
				Log("callback", e.ToString());
			}
			return true;
		}

		private void FailAll()
		{
			List<int> waiting;
			lock (sync)
				waiting = new List<int>(pending.Keys);
			foreach (int requestNo in waiting)
				Complete(requestNo, null);
		}

		private void Log(string tag, string message)
		{
			if (logCallback != null)
				logCallback(tag, message);
		}
	}
}
