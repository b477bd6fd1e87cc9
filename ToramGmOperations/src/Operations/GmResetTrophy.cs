using System;
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    public class GmResetTrophy: UnityHashBase
    {
        public GmResetTrophy()
        { 
        }
        public GmResetTrophy(Dictionary<Object, Object> parameters) : base(parameters)
        {
        }

        public override byte Code
        {
            get { return (byte)GmOperationCode.ResetTrophy; }
        }

        public override Dictionary<object, object> GetValue()
        {
            Dictionary<object, object> data = new Dictionary<object, object>();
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
