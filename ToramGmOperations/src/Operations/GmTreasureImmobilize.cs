/*
 * Moves a single byte flag for a GM treasure-immobilize operation between a parameter dictionary
 * and this object. SetValue reads the flag under its parameter key, GetValue writes it back under
 * that same key, and Code identifies the operation.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.Binary;
using Garnorex.Photon.Packet;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    public class GmTreasureImmobilize : UnityHashBase
    {
        public GmTreasureImmobilize()
            : base()
        {
        }

        public GmTreasureImmobilize(Dictionary<object, object> parameters)
            : base(parameters)
        {
        }

        /// <summary>
        /// 宝箱固定フラグ
        /// </summary>
        [UnityHash(Code = (byte)GmParameterKeys.TreasureImmobilize)]
        public byte TreasureImmobilize
        {
            get;
            set;
        }

        public override byte Code
        {
            get
            {
                return (byte)GmOperationCode.TreasureImmoblize;
            }
        }

        /// <summary>
        /// Unboxing to byte throws if the key is missing or the stored value is boxed as another
        /// type, such as an int; either case lands in the catch.
        /// </summary>
        public override bool SetValue(Dictionary<object, object> parameters)
        {
            try {
                this.TreasureImmobilize = (byte)parameters[(byte)GmParameterKeys.TreasureImmobilize];

                return true;
            }
            catch (Exception) {
                // The assignment marks the object invalid and also yields false as the result.
                return this.IsValid = false;
            }
        }

        /// <summary>
        /// Builds a new one-entry dictionary on each call.
        /// </summary>
        public override Dictionary<object, object> GetValue()
        {
            return new Dictionary<object, object>() {
                { (byte)GmParameterKeys.TreasureImmobilize, this.TreasureImmobilize },
            };
        }
    }
}
