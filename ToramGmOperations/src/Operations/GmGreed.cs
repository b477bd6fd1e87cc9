/*
 * Converts a short luck value to and from a Dictionary<object, object> under byte key 0x24. The
 * key is required on read and is always written.
 */
using System.Collections.Generic;
using Garnorex.Photon.Binary;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    public class GmGreed : UnityHashBase
    {
        public GmGreed() { }

        public GmGreed(Dictionary<object, object> parameters)
            : base(parameters)
        {
        }

        /// <summary>
        /// 運
        /// </summary>
        [UnityHash(Code = 0x24)]
        public short Luck { get; set; }

        public override byte Code { get { return (byte)GmOperationCode.Greed; } }

        public override bool SetValue(Dictionary<object, object> parameters)
        {
            try
            {
                // This needs a boxed short. A negative value is accepted as it is, because no
                // range check is applied.
                Luck = (short)parameters[(byte)0x24];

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
            // The value is added as a short, the same type SetValue unboxes.
            hashtable.Add((byte)0x24, Luck);

            return hashtable;
        }
    }
}
