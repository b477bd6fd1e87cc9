/*
 * Converts an avatar unique ID to and from a one-entry Dictionary<object, object> under byte key
 * 0x01. SetValue requires the key, and GetValue always writes it.
 */
using System.Collections.Generic;
using Garnorex.Photon.Binary;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    public class GmGameEventInit : UnityHashBase
    {
        public GmGameEventInit() { }

        public GmGameEventInit(Dictionary<object, object> parameters)
            : base(parameters)
        {
        }

        /// <summary>
        /// アバターのユニークID
        /// </summary>
        [UnityHash(Code = 0x01)]
        public int AvatarUuid { get; set; }

        public override byte Code { get { return (byte)GmOperationCode.GameEventInit; } }

        public override bool SetValue(Dictionary<object, object> parameters)
        {
            try
            {
                // A missing key or a value that is not a boxed int throws, and the catch turns
                // that into a false result with IsValid set to false.
                AvatarUuid = (int)parameters[(byte)0x01];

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
            // The ID is written even when 0, so the key is always present for SetValue to read.
            hashtable.Add((byte)0x01, AvatarUuid);

            return hashtable;
        }
    }
}
