/*
 * Carries a time-left integer for the battle-closing sub-event under Code 152, packing it into and
 * unpacking it from a byte-keyed parameter dictionary under key 0xAC.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Toram.Common.Events.Room.GameEvent.Collaboration.Rezero;

namespace Toram.Common.Events.GameEvents.Collaboration.Rezero
{
	public class RezeroBattleClosingEvent : EventSubBase
	{
		public RezeroBattleClosingEvent() : base()
		{
		}

		public RezeroBattleClosingEvent(Dictionary<byte, object> parameters) : base(parameters)
		{
		}

		[PacketParameter(Code = 0xAC)]
		public int TimeLeft { get; set; }

		public override byte Code
		{
			get { return 152; }
		}

		public override byte SubCode
		{
			get { return (byte)RezeroCollaborationEventSubCode.BattleClosing; }
		}

		public override bool SetValue(Dictionary<byte, object> parameters)
		{
			try
			{
				// Unboxing needs a boxed int: a missing key or, say, a boxed short throws, and the
				// catch marks the event invalid and returns false.
				this.TimeLeft = (int)parameters[0xAC];
				return true;
			}
			catch
			{
				return IsValid = false;
			}
		}

		public override Dictionary<byte, object> GetPacket()
		{
			var ret = base.GetPacket();
			ret.Add(0xAC, this.TimeLeft);
			return ret;
		}
	}
}
