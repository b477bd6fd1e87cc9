/*
 * Mist-end sub-event carrying a one-byte LocalId under key 0xC8; reading it defers to
 * base.SetValue for the final result.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;

namespace Toram.Common.Events.Room.GameEvent.Collaboration.Rezero
{
	public class RezeroMistEndEvent : EventSubBase
	{
		public RezeroMistEndEvent() : base()
		{
		}

		public RezeroMistEndEvent(Dictionary<byte, object> parameters) : base(parameters)
		{
		}

		[PacketClass(Code = 0xC8)]
		public byte LocalId { get; set; }

		public override byte SubCode
		{
			get { return (byte)RezeroCollaborationEventSubCode.MistEnd; }
		}

		public override byte Code
		{
			get { return 152; }
		}

		public override Dictionary<byte, object> GetPacket()
		{
			var ret = base.GetPacket();
			ret.Add(0xC8, this.LocalId);
			return ret;
		}

		public override bool SetValue(Dictionary<byte, object> parameters)
		{
			try
			{
				// The stored value must be a boxed byte; a boxed int such as 3 throws
				// InvalidCastException, and the catch returns false before base.SetValue runs.
				this.LocalId = (byte)parameters[0xC8];
				return base.SetValue(parameters);
			}
			catch
			{
				return IsValid = false;
			}
		}
	}
}
