/*
 * Converts a gold amount to and from a Dictionary<object, object> under byte key 0x1c, the same
 * key GmCommandResponse uses for its Gold value.
 */
using System.Collections.Generic;
using Garnorex.Photon.Binary;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    public class GmGetGold : UnityHashBase
    {
        public GmGetGold() { }

        public GmGetGold(Dictionary<object, object> parameters)
            : base(parameters)
        {
        }

        public override byte Code { get { return (byte)GmOperationCode.GetGold; } }

        /// <summary>
        /// 獲得金額
        /// </summary>
        [UnityHash(Code = 0x1c)]
        public int Gold { get; set; }

        public override bool SetValue(Dictionary<object, object> parameters)
        {
            try
            {
                // The key is required, so a missing key or a non-int value ends in the catch and
                // gives false.
                Gold = (int)parameters[(byte)0x1c];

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
            // The amount is always written, including 0 and negative amounts, because there is no
            // zero check.
            hashtable.Add((byte)0x1c, Gold);

            return hashtable;
        }
    }
}
