/*
 * Attack kinds numbered from 0; Max, 4, equals the count of kinds before it.
 */
namespace Toram.Common.Rooms.GameEvent.Collaboration.Rezero
{
	public enum RezeroAttackType
	{
		/// <summary>タックル</summary>
		Tackle = 0,

		/// <summary>プレス</summary>
		Press = 1,

		/// <summary>霧</summary>
		Mist = 2,

		/// <summary>飛ぶ</summary>
		Fly = 3,

		Max = 4
	}
}
