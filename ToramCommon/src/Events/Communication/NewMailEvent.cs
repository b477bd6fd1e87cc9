/*
 * Defines the new-mail event packet, which carries a type byte and a target avatar id. SetValue
 * reads both from an incoming parameter dictionary keyed by ParameterCode, and GetPacket writes
 * them back under the same keys, so the two methods must stay in step.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.Packet;

namespace Toram.Common.Events.Communication
{
    public class NewMailEvent : PacketBase
    {
        public NewMailEvent() { }
        public NewMailEvent(Dictionary<byte, object> parameters) : base(parameters) { }

        [PacketParameter(Code = (byte)ParameterCode.Type)]
        public byte Type { get; set; }

        [PacketParameter(Code = (byte)ParameterCode.ToAvatarUuid)]
        public int ToAvatarUuid { get; set; }

        public override byte Code
        {
            get { return (byte)EventCode.NewMail; }
        }

        public override bool SetValue(Dictionary<byte, object> parameters)
        {
            try
            {
                // Unboxing needs the exact stored type, so a missing key, or a value boxed as
                // anything but byte here or int below, throws and lands in the catch.
                Type = (byte)parameters[(byte)ParameterCode.Type];
                ToAvatarUuid = (int)parameters[(byte)ParameterCode.ToAvatarUuid];

                return true;
            }
            catch { }
            return this.IsValid = false;
        }

        public override Dictionary<byte, object> GetPacket()
        {
            var dictionary = new Dictionary<byte, object>();
            dictionary.Add((byte)ParameterCode.Type, Type);
            dictionary.Add((byte)ParameterCode.ToAvatarUuid, ToAvatarUuid);
            return dictionary;
        }
    }
}
