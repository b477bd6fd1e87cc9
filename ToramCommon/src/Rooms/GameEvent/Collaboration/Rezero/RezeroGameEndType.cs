/*
 * Game end kinds: Nil is the zero default, then Repel and TimeUp.
 */
namespace Toram.Common.Rooms.GameEvent.Collaboration.Rezero
{
	public enum RezeroGameEndType
	{
		Nil = 0,

		Repel = 1,

		TimeUp = 2
	}
}
