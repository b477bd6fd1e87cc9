/*
 * Converts a status point value to and from a Dictionary<object, object> under byte key 0x27. The
 * key is read as required and is always written.
 */
using System.Collections.Generic;
using Garnorex.Photon.Binary;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    public class GmGetStatusPoint : UnityHashBase
    {
        public GmGetStatusPoint() { }

        public GmGetStatusPoint(Dictionary<object, object> parameters)
            : base(parameters)
        {
        }

        public override byte Code { get { return (byte)GmOperationCode.GetStatusPoint; } }

        /// <summary>
        /// ステータスポイント
        /// </summary>
        [UnityHash(Code = 0x27)]
        public short StatusPoint { get; set; }

        public override bool SetValue(Dictionary<object, object> parameters)
        {
            try
            {
                // Unboxing demands a boxed short. Any other type, or a missing key, ends in the
                // catch, which sets IsValid to false.
                StatusPoint = (short)parameters[(byte)0x27];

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
            // There is no zero check, so a value of 0 is still sent and is read back as 0.
            hashtable.Add((byte)0x27, StatusPoint);

            return hashtable;
        }
    }
}
