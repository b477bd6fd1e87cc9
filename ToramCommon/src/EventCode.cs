namespace Toram.Common
{
	/// <summary>
	/// Event codes, unique among events: 152, 112 and 115 are taken.
	/// </summary>
	public enum EventCode : byte
	{
		NewMail = 30,
		TradeLimit = 31,
		XigncodeViolate = 32,
	}
}
