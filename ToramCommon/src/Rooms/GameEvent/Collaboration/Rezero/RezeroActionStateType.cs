/*
 * Action states, from Nothing at 0 through AttackEnd at 4.
 */
namespace Toram.Common.Rooms.GameEvent.Collaboration.Rezero
{
	public enum RezeroActionStateType
	{
		Nothing = 0,

		Move = 1,

		AttackStart = 2,

		Attack = 3,

		AttackEnd = 4
	}
}
