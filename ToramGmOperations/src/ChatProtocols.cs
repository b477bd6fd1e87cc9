/*
 * Chat parameter keys; GuildId is byte 219, as in GmParameterKeys.
 */
namespace Toram.Gm
{
	public static class ChatProtocols
	{
		public enum ParameterKeys : byte
		{
			GuildId = 219
		}
	}
}
