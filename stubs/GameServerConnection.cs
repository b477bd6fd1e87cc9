// A stand-in for the game server connection, since no server can be had here: it keeps each
// operation the client's Game hands it, for the caller to read.
using System.Collections.Generic;

namespace Stubs
{
	public class GameServerConnection
	{
		public List<(byte Code, Dictionary<byte, object> Parameters, bool SendReliable, byte ChannelId, bool Encrypt)> Operations { get; } = new();

		public void SendOperation(byte code, Dictionary<byte, object> parameters, bool sendReliable, byte channelId, bool encrypt)
		{
			Operations.Add((code, parameters, sendReliable, channelId, encrypt));
		}
	}
}
