/*
 * Same layout as the battle-closing event but reports the BattleHeld sub-code, with TimeLeft
 * carried under key 0xAC of the parameter dictionary.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Toram.Common.Events.Room.GameEvent.Collaboration.Rezero;

namespace Toram.Common.Events.GameEvents.Collaboration.Rezero
{
	public class RezeroBattleHeldEvent : EventSubBase
	{
		public RezeroBattleHeldEvent() : base()
		{
		}

		public RezeroBattleHeldEvent(Dictionary<byte, object> parameters) : base(parameters)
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
			get { return (byte)RezeroCollaborationEventSubCode.BattleHeld; }
		}

		public override bool SetValue(Dictionary<byte, object> parameters)
		{
			try
			{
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
			// Dictionary.Add throws if the base packet already holds key 0xAC, so base keys must
			// not overlap this one.
			ret.Add(0xAC, this.TimeLeft);
			return ret;
		}
	}
}
