/*
 * Converts a guild ID and a guild level to and from a Dictionary<object, object>. The guild ID is
 * optional in both directions: it is read only when present and written only when non-zero. The
 * level under key 0x1d is required on read and is always written.
 */
using System.Collections.Generic;
using Garnorex.Photon.Binary;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    public class GmGuildLevelUp : UnityHashBase
    {
        public GmGuildLevelUp() { }

        public GmGuildLevelUp(Dictionary<object, object> parameters)
            : base(parameters)
        {
        }

        /// <summary>
        /// 秘密結社ID
        /// </summary>
        [UnityHash(Code = (byte)GmParameterKeys.GuildId, IsOptional = true)]
        public int GuildId { get; set; }

        /// <summary>
        /// 秘密結社レベル
        /// </summary>
        [UnityHash(Code = 0x1d)]
        public short Level { get; set; }

        public override byte Code { get { return (byte)GmOperationCode.GuildLevelUp; } }

        public override bool SetValue(Dictionary<object, object> parameters)
        {
            try
            {
                if (parameters.ContainsKey((byte)GmParameterKeys.GuildId))
                {
                    GuildId = (int)parameters[(byte)GmParameterKeys.GuildId];
                }
                // The level is read after the optional ID, so a dictionary missing 0x1d can still
                // have set GuildId before SetValue returns false.
                Level = (short)parameters[(byte)0x1d];

                return true;
            }
            catch
            {
                return IsValid = false;
            }
        }

        public override Dictionary<object, object> GetValue()
        {
            Dictionary<object, object> hashtable = new Dictionary<object, object>();
            // GuildId 0 is omitted, and a receiver reads it as the default 0 because its key check
            // skips the entry.
            if (GuildId != 0)
            {
                hashtable.Add((byte)GmParameterKeys.GuildId, GuildId);
            }
            hashtable.Add((byte)0x1d, Level);

            return hashtable;
        }
    }
}
