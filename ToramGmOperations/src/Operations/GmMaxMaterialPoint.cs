using System;
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    public class GmMaxMaterialPoint : UnityHashBase
    {
        public GmMaxMaterialPoint(

        )
        { 
        }
        public GmMaxMaterialPoint(Dictionary<Object,Object> parameters) : base(parameters)
        {
        }

        public override byte Code
        {
            get{ return (byte)GmOperationCode.MaxMaterialPoint; }
        }


        public override Dictionary<object, object> GetValue()
        {
            Dictionary<object,object> data = new Dictionary<object,object>();
            return data;
        }
    
        public override bool SetValue(Dictionary<object, object> parameters)
        { 
            try
            {
                return true;
            }
            catch
            {
                return IsValid = false;
            }
        }
    }
}
