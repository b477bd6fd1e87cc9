/*
 * Lost-score sub-event carrying one integer Value under key 0xC3, added after the base packet
 * fields.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;

namespace Toram.Common.Events.Room.GameEvent.Collaboration.Rezero
{
	public class RezeroLostScoreEvent : EventSubBase
	{
		public RezeroLostScoreEvent() : base()
		{
		}

		public RezeroLostScoreEvent(Dictionary<byte, object> parameters) : base(parameters)
		{
		}

		[PacketClass(Code = 0xC3)]
		public int Value { get; set; }

		public override byte Code
		{
			get { return 152; }
		}

		public override byte SubCode
		{
			get { return (byte)RezeroCollaborationEventSubCode.LostScore; }
		}

		public override Dictionary<byte, object> GetPacket()
		{
			var ret = base.GetPacket();
			ret.Add(0xC3, this.Value);
			return ret;
		}

		public override bool SetValue(Dictionary<byte, object> parameters)
		{
			try
			{
				this.Value = (int)parameters[0xC3];
				
				// Returns true directly without calling base.SetValue, so validity here depends
				// only on key 0xC3 being present and holding a boxed int.
				return true;
			}
			catch
			{
				return IsValid = false;
			}
		}
	}
}
