/*
 * Wraps a GameServerConnection and passes SendOperation calls to it with every argument unchanged;
 * AvatarUuid is a settable property that this class itself never reads.
 */
using System.Collections.Generic;
using Stubs;

namespace Toram.Client
{
	public class Game
	{
		private readonly GameServerConnection connection;

		public Game(GameServerConnection connection)
		{
			this.connection = connection;
		}

		public int AvatarUuid { get; set; }

		public void SendOperation(byte code, Dictionary<byte, object> parameters, bool sendReliable, byte channelId, bool encrypt)
		{
			connection.SendOperation(code, parameters, sendReliable, channelId, encrypt);
		}
	}
}
