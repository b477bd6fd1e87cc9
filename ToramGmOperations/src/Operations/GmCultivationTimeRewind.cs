/*
 * Carries the GM request that rewinds cultivation time, as an index int and a time int. SetValue
 * reads both and GetValue writes both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garnorex.Photon.Packet;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    public class GmCultivationTimeRewind : UnityHashBase
    {
        public GmCultivationTimeRewind() { }

        public GmCultivationTimeRewind(Dictionary<object, object> parameters) : base(parameters)
        {
        }

        [PacketParameter(Code = (byte)GmParameterKeys.Time)]
        public int Time { get; set; }

        [PacketParameter(Code = (byte)GmParameterKeys.Index)]
        public int Index { get; set; }

        public override byte Code
        {
            get { return (byte)GmOperationCode.CultivationTimeRewind; }
        }

        public override bool SetValue(Dictionary<object, object> parameters)
        {
            // Index is read before Time, with no try block. If Index is found and Time is missing,
            // Index has already changed when KeyNotFoundException leaves the method.
            Index = (int)parameters[(byte)GmParameterKeys.Index];
            Time = (int)parameters[(byte)GmParameterKeys.Time];
            return true;
        }

        public override Dictionary<object, object> GetValue()
        {
            return new Dictionary<object, object>
            {
                {(byte) GmParameterKeys.Index,        Index},
                {(byte) GmParameterKeys.Time,      Time}
            };
        }
    }
}
