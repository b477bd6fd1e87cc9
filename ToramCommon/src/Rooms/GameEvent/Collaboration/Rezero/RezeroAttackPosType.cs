/*
 * Three attack positions; Max equals their count, 3.
 */
namespace Toram.Common.Rooms.GameEvent.Collaboration.Rezero
{
	public enum RezeroAttackPosType
	{
		Left = 0,

		Center = 1,

		Right = 2,

		Max = 3
	}
}
