/*
 * Holds a Time value for a matching-start sub-event, written to and read from key 0x1B of the
 * parameter dictionary.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;

namespace Toram.Common.Events.GameEvents.Collaboration.Rezero
{
	public class RezeroMatchingStartEvent : EventSubBase
	{
		public RezeroMatchingStartEvent() : base()
		{
		}

		public RezeroMatchingStartEvent(Dictionary<byte, object> parameters) : base(parameters)
		{
		}

		public override byte Code
		{
			get { return 112; }
		}

		public override byte SubCode
		{
			// A literal 6 under Code 112, numerically equal to the BattleHeld sub-code but paired
			// with a different Code.
			get { return (byte)6; }
		}

		public int Time { get; set; }

		public override bool SetValue(Dictionary<byte, object> parameters)
		{
			try
			{
				Time = (int)parameters[0x1B];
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
			ret.Add(0x1B, Time);
			return ret;
		}
	}
}
