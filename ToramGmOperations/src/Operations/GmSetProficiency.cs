/*
 * Carries a GM request that sets a proficiency value: a byte type under key 245 and an int value
 * under key 195. Both keys are required when reading, and a missing or mistyped one makes SetValue
 * return false instead of throwing.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;
using Garnorex.Photon.Packet;

namespace Toram.Gm.Operations
{
    public class GmSetProficiency : UnityHashBase
    {
        public GmSetProficiency()
        {

        }
        public GmSetProficiency(Dictionary<Object, Object> parameters) : base(parameters)
        {
        }

        public override byte Code
        {
            get { return (byte)GmOperationCode.SetProficiency; }
        }

		#region パラメータ

        [PacketParameter(Code = (byte)245)]
		public byte Type
		{
			get;
			set;
		}
        [PacketParameter(Code = (byte)195)]
		public int Value
		{
			get;
			set;
		}
		#endregion

		public override Dictionary<object, object> GetValue()
		{
			// Example: Type 2 and Value 500 produce {245: 2, 195: 500}.
			return new Dictionary<object, object>(){
				{(byte)245, Type},
				{(byte)195, Value}
			};
		}

        public override bool SetValue(Dictionary<object, object> parameters)
        { 
            try
            {
				Type = (byte)parameters[(byte)245];
				Value = (int)parameters[(byte)195];
				return true;
            }
            catch 
            {
                return IsValid = false;
            }
        }
    }
}
