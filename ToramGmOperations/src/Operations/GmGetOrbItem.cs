/*
 * Converts an orb ID and a byte-sized count to and from a Dictionary<object, object>. Both keys
 * are read only when present and written only when non-zero, so an empty dictionary leads to all
 * defaults and back to an empty dictionary.
 */
using System.Collections.Generic;
using Garnorex.Photon.Binary;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    public class GmGetOrbItem : UnityHashBase
    {
        public GmGetOrbItem() { }

        public GmGetOrbItem(Dictionary<object, object> parameters)
            : base(parameters)
        {
        }

        /// <summary>
        /// オーブID
        /// </summary>
        [UnityHash(Code = (byte)GmParameterKeys.ItemId)]
        public int ItemId { get; set; }

        /// <summary>
        /// アイテム数
        /// </summary>
        [UnityHash(Code = 0x5c)]
        public byte ItemNum { get; set; }

        public override byte Code { get { return (byte)GmOperationCode.GetOrbItem; } }

        public override bool SetValue(Dictionary<object, object> parameters)
        {
            try
            {
                if (parameters.ContainsKey((byte)GmParameterKeys.ItemId))
                {
                    ItemId = (int)parameters[(byte)GmParameterKeys.ItemId];
                }
                if (parameters.ContainsKey((byte)0x5c))
                {
                    // The count is a byte here, while GmGetItem uses a short under the same 0x5c
                    // key, so the sender must box a byte; a boxed short fails the unbox and
                    // SetValue returns false.
                    ItemNum = (byte)parameters[(byte)0x5c];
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
            // A zero ID is left out of the output, which matches SetValue leaving ItemId at 0 when
            // the key is absent.
            if (ItemId != 0)
            {
                hashtable.Add((byte)GmParameterKeys.ItemId, ItemId);
            }
            if (ItemNum != 0)
            {
                hashtable.Add((byte)0x5c, ItemNum);
            }

            return hashtable;
        }
    }
}
