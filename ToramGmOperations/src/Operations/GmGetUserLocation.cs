/*
 * Converts a target archetype ID to and from a Dictionary<object, object>. Reading treats the key
 * as optional and leaves the ID unchanged when it is absent, while writing always adds the key,
 * even when the ID is 0.
 */
using System.Collections.Generic;
using Garnorex.Photon.Binary;
using Garnorex.Photon.UnityHash;
using Toram.Common.Items;

namespace Toram.Gm.Operations
{
    public class GmGetUserLocation : UnityHashBase
    {
        public GmGetUserLocation() { }

        public GmGetUserLocation(Dictionary<object, object> parameters)
            : base(parameters)
        {
        }

        public override byte Code { get { return (byte)GmOperationCode.GetUserLocation; } }

        /// <summary>
        /// 対象キャラのアーキタイプID
        /// </summary>
        [UnityHash(Code = (byte)GmParameterKeys.TargetArchetypeId)]
        public int TargetArchetypeId { get; set; }

        public override bool SetValue(Dictionary<object, object> parameters)
        {
            try
            {
                // An absent key is not an error: SetValue still returns true, and
                // TargetArchetypeId keeps its prior value.
                if (parameters.ContainsKey((byte)GmParameterKeys.TargetArchetypeId))
                {
                    TargetArchetypeId = (int)parameters[(byte)GmParameterKeys.TargetArchetypeId];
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
            Dictionary<object, object> hashtable = new Dictionary<object, object>();
            // The ID is written with no zero check, so after reading a dictionary without the key,
            // a new instance emits the key with 0.
            hashtable.Add((byte)GmParameterKeys.TargetArchetypeId, TargetArchetypeId);

            return hashtable;
        }
    }
}
