/*
 * Contract that Client implements: set the ids put into each frame, connect, then send requests
 * that wait for a reply callback, or one-way info.
 */
using Thrift.Protocol;

namespace BrariRio.ClientAPI
{
	public interface IClient
	{
		void setGameID(int gameID);
		void setUserID(uint userID);
		void regDisconnect(onDisconnect callback);
		void regLogCallback(onLogger callback);
		void connect(string ip, int port, onConnect callback, object state);
		bool hasConnected();
		void disconnect();
		void sendRequest(int type, TBase message, onMessage callback, object state);
		void sendInfo(int type, TBase message);
		void sendInfo(TBase message);
	}
}
