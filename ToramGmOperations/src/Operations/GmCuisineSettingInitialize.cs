/*
 * Carries the GM request that initializes cooking settings. It has no parameters, so SetValue
 * accepts any dictionary and returns true, and GetValue returns a new empty dictionary on each
 * call.
 */
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    public class GmCuisineSettingInitialize : UnityHashBase
    {
        public GmCuisineSettingInitialize() { }

        public GmCuisineSettingInitialize(Dictionary<object, object> parameters) : base(parameters)
        {
        }

        public override byte Code
        {
            get { return (byte) GmOperationCode.CuisineSettingInitialize; }
        }

        public override bool SetValue(Dictionary<object, object> parameters)
        {
            return true;
        }

        public override Dictionary<object, object> GetValue()
        {
            return new Dictionary<object, object>();
        }
    }
}
