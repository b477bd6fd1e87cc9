namespace Toram.Common.Communication
{
	/// <summary>
	/// Keys of the mail parameters. Within one packet they must differ from ParameterKeyCode's.
	/// </summary>
	public enum MailKeyCode : byte
	{
		UniqueId = 20,
		MailBoxType = 21,
		MailType = 22,
		Title = 23,
		Body = 24,
		ItemUuid = 25,
	}
}
