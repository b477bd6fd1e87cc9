/*
 * Converts a ticket piece count to and from a Dictionary<object, object> under byte key 0xf7.
 * Reading requires the key, and writing always adds it.
 */
using System.Collections.Generic;
using Garnorex.Photon.Binary;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    public class GmGetTicketPiece : UnityHashBase
    {
        public GmGetTicketPiece() { }

        public GmGetTicketPiece(Dictionary<object, object> parameters)
            : base(parameters)
        {
        }

        /// <summary>
        /// 所持数
        /// </summary>
        [UnityHash(Code = 0xf7)]
        public int TicketPiece { get; set; }

        public override byte Code { get { return (byte)GmOperationCode.GetTicketPiece; } }

        public override bool SetValue(Dictionary<object, object> parameters)
        {
            try
            {
                // The value must unbox as an int; otherwise the exception is swallowed and the
                // method reports false.
                TicketPiece = (int)parameters[(byte)0xf7];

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
            // The key is boxed as a byte to match the lookup in SetValue.
            hashtable.Add((byte)0xf7, TicketPiece);

            return hashtable;
        }
    }
}
