namespace Toram.Common
{
	/// <summary>
	/// Keys of the operation parameters. Within one packet they must differ from MailKeyCode's.
	/// </summary>
	public enum ParameterKeyCode : byte
	{
		ToAvatarUuid = 2,
		MessageCount = 10,
		DeliveryCount = 11,
		RewardData = 12,
		State = 13,
		Page = 14,
		Item = 0x84,
		Inventory = 0x94,
		Data = 199,
	}
}
