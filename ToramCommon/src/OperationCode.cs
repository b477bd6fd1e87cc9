namespace Toram.Common
{
	/// <summary>
	/// Operation codes, as bytes: callers hand them to Game.SendOperation as they are. Unique among
	/// all operations, OperationCategoryCode's included.
	/// </summary>
	public static class OperationCode
	{
		public const byte Xigncode = 10;
		public const byte MyHome = 11;
		public const byte DailyQuest = 12;
		public const byte SpecialQuest = 13;
		public const byte Pet = 14;
		public const byte PetStorage = 15;
	}
}
