/*
 * Sub-codes paired with Code 152; each event class returns one, cast to byte, from SubCode.
 */
namespace Toram.Common.Events.Room.GameEvent.Collaboration.Rezero
{
	public enum RezeroCollaborationEventSubCode
	{
		Nil = 0x00,

		EnterField = 0x01,

		GameStart = 0x02,

		MobUpdate = 0x03,

		MistEnd = 0x04,

		GameEnd = 0x05,

		BattleHeld = 0x06,

		BattleClosing = 0x07,

		LostScore = 0x08
	}
}
