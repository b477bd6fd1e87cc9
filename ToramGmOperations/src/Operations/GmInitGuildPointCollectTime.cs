/*
 * Hash payload of the InitGuildPointCollectTime GM command, carrying one required int, GuildId,
 * under key 219, the same byte ChatProtocols uses for GuildId.
 */
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    public class GmInitGuildPointCollectTime : UnityHashBase
    {
        public GmInitGuildPointCollectTime() { }

        public GmInitGuildPointCollectTime(Dictionary<object, object> parameters) : base(parameters)
        {
        }

        [UnityHashAttribute(Code = (byte)GmParameterKeys.GuildId)]
        public int GuildId { get; set; }

        public override byte Code
        {
            get { return (byte)GmOperationCode.InitGuildPointCollectTime; }
        }

        public override bool SetValue(Dictionary<object, object> parameters)
        {
            try
            {
                // A missing key or non-int value throws, and the catch returns false with IsValid
                // cleared.
                GuildId = (int)parameters[(byte)GmParameterKeys.GuildId];
                return true;
            }
            catch
            {
                return (IsValid = false);
            }
        }

        public override Dictionary<object, object> GetValue()
        {
            // GuildId is always written, including when it is 0.
            return new Dictionary<object, object>
            {
                {(byte) GmParameterKeys.GuildId, GuildId}
            };
        }
    }
}
