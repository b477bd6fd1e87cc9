/*
 * Converts a skill point value to and from a Dictionary<object, object> under byte key 0x28. The
 * key is required on read and is always written.
 */
using System.Collections.Generic;
using Garnorex.Photon.Binary;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    public class GmGetSkillPoint : UnityHashBase
    {
        public GmGetSkillPoint() { }

        public GmGetSkillPoint(Dictionary<object, object> parameters)
            : base(parameters)
        {
        }

        public override byte Code { get { return (byte)GmOperationCode.GetSkillPoint; } }

        /// <summary>
        /// スキルポイント
        /// </summary>
        [UnityHash(Code = 0x28)]
        public short SkillPoint { get; set; }

        public override bool SetValue(Dictionary<object, object> parameters)
        {
            try
            {
                // The value must be a boxed short; a boxed int with the same number throws
                // InvalidCastException, which the catch turns into false.
                SkillPoint = (short)parameters[(byte)0x28];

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
            // The value is written as a short, so SetValue on the other side can unbox it
            // directly.
            hashtable.Add((byte)0x28, SkillPoint);

            return hashtable;
        }
    }
}
