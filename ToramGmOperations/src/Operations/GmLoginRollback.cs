/*
 * Converts a day count to and from a Dictionary<object, object> under the GmParameterKeys.Day key.
 * As in GmGameEventDateUpdate, the key is required on read and is always written.
 */
using System.Collections.Generic;
using Garnorex.Photon.Binary;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    public class GmLoginRollback : UnityHashBase
    {
        public GmLoginRollback() { }

        public GmLoginRollback(Dictionary<object, object> parameters)
            : base(parameters)
        {
        }

        /// <summary>
        /// 日数
        /// </summary>
        [UnityHash(Code = (byte)GmParameterKeys.Day)]
        public int Day { get; set; }

        public override byte Code { get { return (byte)GmOperationCode.LoginRollback; } }

        public override bool SetValue(Dictionary<object, object> parameters)
        {
            try
            {
                // A missing key, or a value that is not a boxed int, ends in the catch, which
                // returns false and sets IsValid to false.
                Day = (int)parameters[(byte)GmParameterKeys.Day];

                return true;
            }
            catch
            {
                return IsValid = false;
            }
        }

        public override Dictionary<object, object> GetValue()
        {
            Dictionary<object, object> hashtable = new Dictionary<object, object>();
            // Days of 0 or below are written as they are, because there is no range check.
            hashtable.Add((byte)GmParameterKeys.Day, Day);

            return hashtable;
        }
    }
}
