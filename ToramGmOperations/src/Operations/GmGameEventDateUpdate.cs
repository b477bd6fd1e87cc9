/*
 * Carries a day count, an optional byte request ID and an optional nested parameter dictionary
 * between typed properties and a Dictionary<object, object> keyed by boxed bytes. SetValue reads
 * the dictionary, and GetValue rebuilds it with the same three keys. The day is always written;
 * the other two are written only when non-zero or non-null.
 */
using System.Collections.Generic;
using Garnorex.Photon.Binary;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    public class GmGameEventDateUpdate : UnityHashBase
    {
        public GmGameEventDateUpdate() { }

        public GmGameEventDateUpdate(Dictionary<object, object> parameters)
            : base(parameters)
        {
        }

        /// <summary>
        /// 日数
        /// </summary>
        [UnityHash(Code = (byte)GmParameterKeys.Day)]
        public int Day { get; set; }

        /// <summary>
        /// サーバー確認用ID
        /// </summary>
        [UnityHash(Code = 0xc8)]
        public byte RequestId { get; set; }

        /// <summary>
        /// パラメータ
        /// </summary>
        [UnityHash(Code = 0x12)]
        public Dictionary<byte, object> Parameters { get; set; }

        public override byte Code { get { return (byte)GmOperationCode.GameEventDateUpdate; } }

        public override bool SetValue(Dictionary<object, object> parameters)
        {
            try
            {
                // Day is required, so a missing key or a value that is not a boxed int makes
                // SetValue return false.
                Day = (int)parameters[(byte)GmParameterKeys.Day];
                // The key is cast to byte because keys are boxed: a boxed int 0xc8 does not equal
                // a boxed byte 0xc8, so ContainsKey without the cast would not find the entry.
                if (parameters.ContainsKey((byte)0xc8))
                {
                    RequestId = (byte)parameters[(byte)0xc8];
                }
                if (parameters.ContainsKey((byte)0x12))
                {
                    Parameters = (Dictionary<byte, object>)parameters[(byte)0x12];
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
            hashtable.Add((byte)GmParameterKeys.Day, Day);
            // A RequestId of 0 is not written, so the receiver sees the key as absent and keeps
            // its default of 0.
            if (RequestId != 0)
            {
                hashtable.Add((byte)0xc8, RequestId);
            }
            if (Parameters != null)
            {
                hashtable.Add((byte)0x12, Parameters);
            }

            return hashtable;
        }
    }
}
