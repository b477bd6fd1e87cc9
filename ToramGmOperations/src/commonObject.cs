/*
 * Groups four named byte values in an enum nested in a static class.
 */
namespace Toram.Gm
{
	public static class commonObject
	{
		public enum Base : byte
		{
			Archetype = 74,
			RoomType = 105,
			RoomId = 106,
			ChannelId = 177
		}
	}
}
