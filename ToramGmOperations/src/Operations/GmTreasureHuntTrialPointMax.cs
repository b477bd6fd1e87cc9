/*
 * Represents a parameterless GM treasure hunt trial point max request: GetValue returns a new
 * empty dictionary on every call and SetValue returns true without reading its argument.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    public class GmTreasureHuntTrialPointMax : UnityHashBase
    {
        public GmTreasureHuntTrialPointMax()
        { 
        }
        public GmTreasureHuntTrialPointMax(Dictionary<Object, Object> parameters) : base(parameters)
        {
        }


        public override byte Code
        {
            get { return (byte)GmOperationCode.TreasureHuntTrialPointMax; }
        }

        public override Dictionary<object, object> GetValue()
        {
            return new Dictionary<object, object>();
        }

        public override bool SetValue(Dictionary<object, object> parameters)
        { 
            try 
            {
                // No key is read, so empty, populated and null dictionaries all succeed.
                return true;
            }
            catch 
            {
                return IsValid = false;
            }
        }
    }
}
