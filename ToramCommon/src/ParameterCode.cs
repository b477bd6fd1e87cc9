namespace Toram.Common
{
	/// <summary>
	/// Keys of the event parameters.
	/// </summary>
	public enum ParameterCode : byte
	{
		ToAvatarUuid = 2,
		TradeInNum = 3,
		TradeOutNum = 4,
		TradeInExtNum = 5,
		TradeOutExtNum = 6,
		Type = 245,
	}
}
