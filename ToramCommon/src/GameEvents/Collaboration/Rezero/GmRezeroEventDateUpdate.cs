/*
 * Update operations under this name, with Nil as the zero default.
 */
namespace Toram.Common.GameEvents.Collaboration.Rezero
{
	public enum GmRezeroEventDateUpdate
	{
		Nil = 0x00,

		SetBattleHeldId = 0x01
	}
}
