/*
 * Has no payload. GetValue returns an empty dictionary, and SetValue returns true without reading
 * anything, so the operation code alone carries the request.
 */
using System.Collections.Generic;
using Garnorex.Photon.Binary;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    public class GmInitMaterialPoint : UnityHashBase
    {
        public GmInitMaterialPoint() { }

        public GmInitMaterialPoint(Dictionary<object, object> parameters)
            : base(parameters)
        {
        }

        public override byte Code { get { return (byte)GmOperationCode.InitMaterialPoint; } }

        public override Dictionary<object, object> GetValue()
        {
            // A new empty dictionary is created on each call; the receiver's SetValue needs no
            // keys.
            return new Dictionary<object, object>();
        }

        public override bool SetValue(Dictionary<object, object> parameters)
        {
            try
            {
                // Any dictionary, including an empty one, is accepted.
                return true;
            }
            catch
            {
                return IsValid = false;
            }
        }

    }
}
