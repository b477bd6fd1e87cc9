/*
 * Converts a ticket count to and from a Dictionary<object, object> under byte key 0xc3, the key
 * GmCommandResponse uses for its Value property.
 */
using System.Collections.Generic;
using Garnorex.Photon.Binary;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    public class GmGetTicket : UnityHashBase
    {
        public GmGetTicket() { }

        public GmGetTicket(Dictionary<object, object> parameters)
            : base(parameters)
        {
        }

        /// <summary>
        /// 所持数
        /// </summary>
        [UnityHash(Code = 0xc3)]
        public int Ticket { get; set; }

        public override byte Code { get { return (byte)GmOperationCode.GetTicket; } }

        public override bool SetValue(Dictionary<object, object> parameters)
        {
            try
            {
                // The int is required, so a missing key or a boxed value of another type makes
                // SetValue return false.
                Ticket = (int)parameters[(byte)0xc3];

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
            // The count is always written, so a count of 0 is sent explicitly.
            hashtable.Add((byte)0xc3, Ticket);

            return hashtable;
        }
    }
}
