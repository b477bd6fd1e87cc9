/*
 * Carries a GM request that toggles whether a room can be entered at random, as a single bool
 * under key 43. GetValue always writes the key, while SetValue treats it as optional.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    /// <summary>
    /// ルームランダムに入れるかのGM
    /// </summary>
    public class GmRoomRandom : UnityHashBase
    {
        public GmRoomRandom(

        )
        { 
        }

        public GmRoomRandom(Dictionary<Object, Object> parameters) : base(parameters)
        {
        }


        /// <summary>
        /// ランダムに入れるかの設定。true:入れる　false:入れない
        /// </summary>
        [UnityHashAttribute(Code = (byte)43)]
        public bool IsRandom
        {
            get;
            set;
        }


        public override byte Code
        {
            get { return (byte)GmOperationCode.RoomRandom; }
        }

        public override bool SetValue(Dictionary<object, object> parameters)
        { 
            try 
            {
                // When key 43 is absent, IsRandom keeps its current value, which is false on a new
                // instance, and the call still succeeds.
                if (parameters.ContainsKey((byte)43)) {
                    // If the key is present but holds a non-bool, the unbox fails and the method
                    // returns false.
                    IsRandom = (bool)parameters[(byte)43];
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
            Dictionary<object, object> data = new Dictionary<object, object>();

            data.Add((byte)43, this.IsRandom);
            return data;
        }
    }
}
