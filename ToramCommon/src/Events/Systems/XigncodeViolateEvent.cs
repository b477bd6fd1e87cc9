/*
 * Defines a parameterless system event identified only by its event code: SetValue accepts any
 * dictionary, empty included, and reports success, while GetPacket returns an empty dictionary, so
 * the event's meaning rests entirely on Code.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;

namespace Toram.Common.Events.Systems
{
    public class XigncodeViolateEvent : PacketBase
    {
        public XigncodeViolateEvent() { }
        public XigncodeViolateEvent(Dictionary<byte, object> parameters) : base(parameters) { }

        public override byte Code
        {
            get { return (byte)EventCode.XigncodeViolate; }
        }

        public override bool SetValue(Dictionary<byte, object> parameters)
        {
            try
            {
                return true;
            }
            catch { }
            return this.IsValid = false;
        }

        public override Dictionary<byte, object> GetPacket()
        {
            return new Dictionary<byte, object>();
        }
    }
}
