/*
 * Hash payload of the GetGuildPoint GM command: an optional GuildId under the chat key 219 and a
 * required int GuildPoint under key 68.
 */
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    public class GmGetGuildPoint : UnityHashBase
    {
        public GmGetGuildPoint() { }

        public GmGetGuildPoint(Dictionary<object, object> parameters) : base(parameters)
        {
        }

        public int GuildId { get; set; }
        public int GuildPoint { get; set; }

        public override byte Code
        {
            get { return (byte)GmOperationCode.GetGuildPoint; }
        }

        public override bool SetValue(Dictionary<object, object> parameters) 
        {
            try 
            {
                // When the key is absent, GuildId keeps its current value, which is 0 on a fresh
                // object.
                if (parameters.ContainsKey((byte)ChatProtocols.ParameterKeys.GuildId))
                {
                    GuildId = (int)parameters[(byte)ChatProtocols.ParameterKeys.GuildId];
                }
                // A missing or non-int GuildPoint throws into the catch, which returns false.
                GuildPoint = (int)parameters[(byte)GmParameterKeys.GuildPoint];
                return true;
            } 
            catch
            {
                return (IsValid = false);
            }
        }

        public override Dictionary<object, object> GetValue()
        {
            Dictionary<object, object> res = new Dictionary<object, object>();

            // A GuildId of 0 is left out and the reader then leaves it at 0, so 0 still
            // round-trips.
            if (GuildId != 0) res.Add((byte)ChatProtocols.ParameterKeys.GuildId, GuildId);
            res.Add((byte)GmParameterKeys.GuildPoint, GuildPoint);

            return res;
        }
    }
}
