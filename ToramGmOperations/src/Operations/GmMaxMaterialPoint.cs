/*
 * Represents a parameterless GM max material point request: GetValue returns an empty dictionary
 * and SetValue reads nothing. The parameterized constructor only forwards its argument to the base
 * class.
 */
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
            return new Dictionary<object,object>();
        }
    
        public override bool SetValue(Dictionary<object, object> parameters)
        { 
            try
            {
                // No keys are inspected, so any dictionary, whether empty or null, is accepted.
                return true;
            }
            catch
            {
                return IsValid = false;
            }
        }
    }
}
