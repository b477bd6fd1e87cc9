/*
 * Converts a skill ID and a skill level to and from a Dictionary<object, object> under byte keys
 * 0x5a and 0x65. Both keys are required on read and are always written.
 */
using System.Collections.Generic;
using Garnorex.Photon.Binary;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    public class GmGetStarGem : UnityHashBase
    {
        public GmGetStarGem() { }

        public GmGetStarGem(Dictionary<object, object> parameters)
            : base(parameters)
        {
        }

        /// <summary>
        /// The keys for these two properties are fixed in SetValue and GetValue below.
        /// </summary>
        public short SkillId { get; set; }
        public byte SkillLv { get; set; }

        public override byte Code { get { return (byte)GmOperationCode.GetStarGem; } }

        public override bool SetValue(Dictionary<object, object> parameters)
        {
            try
            {
                // The keys are read in order, so if 0x5a is missing, SkillLv is not touched before
                // SetValue returns false.
                SkillId = (short)parameters[(byte)0x5a];
                SkillLv = (byte)parameters[(byte)0x65];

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
            hashtable.Add((byte)0x5a, SkillId);
            hashtable.Add((byte)0x65, SkillLv);

            return hashtable;
        }
    }
}
