/*
 * Game-start sub-event carrying a time left and a target damage under keys 0xAC and 0xC7; SetValue
 * reads both before deferring to base.SetValue for its result.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;

namespace Toram.Common.Events.Room.GameEvent.Collaboration.Rezero
{
	public class RezeroGameStartEvent : EventSubBase
	{
		public RezeroGameStartEvent() : base()
		{
		}

		public RezeroGameStartEvent(Dictionary<byte, object> paramters) : base(paramters)
		{
		}

		[PacketClass(Code = 0xAC)]
		public int TimeLeft { get; set; }

		[PacketClass(Code = 0xC7)]
		public int TargetDamge { get; set; }

		
		public override byte SubCode
		{
			get { return (byte)RezeroCollaborationEventSubCode.GameStart; }
		}

		public override byte Code
		{
			get { return 152; }
		}

		public override Dictionary<byte, object> GetPacket()
		{
			var ret = base.GetPacket();
			ret.Add(0xAC, this.TimeLeft);
			ret.Add(0xC7, this.TargetDamge);
			return ret;
		}

		public override bool SetValue(Dictionary<byte, object> parameters)
		{
			try
			{
				this.TimeLeft = (int)parameters[0xAC];
				this.TargetDamge = (int)parameters[0xC7];
				
				// Reached only after both casts succeed; the base result becomes the return value,
				// and a throw from either cast or the base call ends in the catch.
				return base.SetValue(parameters);
			}
			catch
			{
				return IsValid = false;
			}
		}
	}
}
