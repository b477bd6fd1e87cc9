/*
 * Carries a GM test request: a required byte test code under key 17 and an optional parameter map
 * under key 18. The map counts as present only when it is non-null on output, and only when its
 * key exists on input, so a request without it round-trips unchanged.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    public class GmTest : UnityHashBase
    {
        public GmTest(

        )
        { 
        }
        public GmTest(Dictionary<Object,Object> parameters) : base(parameters)
        {
        }

        /// <summary>
        /// テスト用コードです
        /// </summary>
        [UnityHashAttribute(Code = (byte)17)]
        public byte TestCode {
            get;			    
            set;
        }
        [UnityHashAttribute(Code = (byte)18, IsOptional = true)]
        public global::System.Collections.Generic.Dictionary<byte, System.Object> Params {
            get;			    
            set;
        }

        public override byte Code
        {
            get{ return (byte)GmOperationCode.Test; }
        }

        public override bool SetValue(Dictionary<object, object> parameters)
        { 
            try
            {
                TestCode = (byte)parameters[(byte)17];
                if (parameters.ContainsKey((byte)18)) {
                    // The value must be exactly a Dictionary<byte, object>; a Dictionary<object,
                    // object> in this slot fails the cast, and SetValue returns false.
                    Params = (Dictionary<byte, System.Object>)parameters[(byte)18];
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
            Dictionary<object,object> data = new Dictionary<object,object>();

            data.Add((byte)17, this.TestCode);
            // A null map is skipped, so key 18 never carries null.
            if (Params != null) {
                data.Add((byte)18, this.Params);
            }
            return data;
        }
    }
}
