/*
 * Converts an invisibility flag to and from a Dictionary<object, object> under byte key 0x2b.
 * Reading treats the key as optional. Writing always adds it, so false is sent explicitly rather
 * than left out.
 */
using System.Collections.Generic;
using Garnorex.Photon.Binary;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    public class GmInvisible : UnityHashBase
    {
        public GmInvisible() { }

        public GmInvisible(Dictionary<object, object> parameters)
            : base(parameters)
        {
        }

        public override byte Code { get { return (byte)GmOperationCode.Invisible; } }

        /// <summary>
        /// 透明化
        /// </summary>
        [UnityHash(Code = 0x2b)]
        public bool IsInvisible { get; set; }

        public override bool SetValue(Dictionary<object, object> parameters)
        {
            try
            {
                // Key 0x2b holds a byte flag ID in GmGenericFlagInit, but here the value must be a
                // boxed bool, or SetValue returns false.
                if (parameters.ContainsKey((byte)0x2b))
                {
                    IsInvisible = (bool)parameters[(byte)0x2b];
                }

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
            // The flag is written unconditionally, because false is a real value here and not an
            // unset marker.
            hashtable.Add((byte)0x2b, IsInvisible);

            return hashtable;
        }
    }
}
