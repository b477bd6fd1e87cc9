/*
 * Carries the GM request that sets account progress as one int keyed by AccountProgress. SetValue
 * reads it and GetValue writes it unchanged.
 */
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    public class GmChangeAccountProgress : UnityHashBase
    {
        public GmChangeAccountProgress() { }

        public GmChangeAccountProgress(Dictionary<object, object> parameters) : base(parameters)
        {
        }

        public override byte Code
        {
            get { return (byte)GmOperationCode.ChangeAccountProgress; }
        }

        [UnityHashAttribute(Code = (byte)GmParameterKeys.AccountProgress)]
        public int AccountProgress { get; set; }

        public override Dictionary<object, object> GetValue()
        {
            return new Dictionary<object, object>
            {
                {(byte) GmParameterKeys.AccountProgress, AccountProgress}
            };
        }

        public override bool SetValue(Dictionary<object, object> parameters)
        {
            try
            {
                // Negative values are clamped to 0: an incoming -5 stores 0, while 12 stores 12. A
                // missing key or a non-int value throws into the catch.
                AccountProgress        = (int)parameters[(byte)GmParameterKeys.AccountProgress]>=0 ? (int)parameters[(byte)GmParameterKeys.AccountProgress] : 0;

                return true;
            }
            catch
            {
                return (IsValid = false);
            }
        }
    }
}
