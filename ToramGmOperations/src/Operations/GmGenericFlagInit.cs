/*
 * Converts a single byte flag ID to and from a Dictionary<object, object> under byte key 0x2b. The
 * key is required when reading and is always written.
 */
using System.Collections.Generic;
using Garnorex.Photon.Binary;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    public class GmGenericFlagInit : UnityHashBase
    {
        public GmGenericFlagInit() { }

        public GmGenericFlagInit(Dictionary<object, object> parameters)
            : base(parameters)
        {
        }

        /// <summary>
        /// フラグ名
        /// </summary>
        [UnityHash(Code = 0x2b)]
        public byte FlagId { get; set; }

        public override byte Code { get { return (byte)GmOperationCode.GenericFlagInit; } }

        public override bool SetValue(Dictionary<object, object> parameters)
        {
            try
            {
                // The value must be a boxed byte; a boxed int holding the same number fails the
                // unbox, and SetValue returns false.
                FlagId = (byte)parameters[(byte)0x2b];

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
            // The key is added as a byte so it matches the (byte)0x2b lookup in SetValue; an int
            // key would be a different object key.
            hashtable.Add((byte)0x2b, FlagId);

            return hashtable;
        }
    }
}
