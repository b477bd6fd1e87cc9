/*
 * Defence parameter keys, holding only EndType under byte 1.
 */
namespace Toram.Gm
{
	public static class DefenceProtocols
	{
		public enum ParameterKeys : byte
		{
			EndType = 1
		}
	}
}
