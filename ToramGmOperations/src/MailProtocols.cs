/*
 * Mail parameter keys; MailState is 13, the same as ParameterKeyCode.State.
 */
namespace Toram.Gm
{
	public static class MailProtocols
	{
		public enum ParameterKeys : byte
		{
			MailState = 13,
			UniqueId = 20,
			MailType = 22,
			Limit = 26
		}
	}
}
