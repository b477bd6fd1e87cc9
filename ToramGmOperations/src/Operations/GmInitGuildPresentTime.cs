/*
 * Converts a single guild ID to and from a Dictionary<object, object>. The key is always written
 * and must be present when read.
 */
using System.Collections.Generic;
using Garnorex.Photon.Binary;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    public class GmInitGuildPresentTime : UnityHashBase
    {
        public GmInitGuildPresentTime() { }

        public GmInitGuildPresentTime(Dictionary<object, object> parameters)
            : base(parameters)
        {
        }

        /// <summary>
        /// 秘密結社ID
        /// </summary>
        [UnityHash(Code = (byte)GmParameterKeys.GuildId)]
        public int GuildId { get; set; }

        public override byte Code { get { return (byte)GmOperationCode.InitGuildPresentTime; } }

        public override Dictionary<object, object> GetValue()
        {
            Dictionary<object, object> hashtable = new Dictionary<object, object>();
            // The ID is written even when 0, because SetValue on the receiving side fails without
            // the key.
            hashtable.Add((byte)GmParameterKeys.GuildId, GuildId);

            return hashtable;
        }

        public override bool SetValue(Dictionary<object, object> parameters)
        {
            try
            {
                // The key is required here, unlike the optional GuildId in GmGuildLevelUp, so a
                // missing key makes SetValue return false.
                GuildId = (int)parameters[(byte)GmParameterKeys.GuildId];

                return true;
            }
            catch
            {
                return IsValid = false;
            }
        }

    }
}
