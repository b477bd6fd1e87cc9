/*
 * Carries the GM request that lists housing anchors of one archetype, sent as an int under the
 * housing protocol's AnchorArchetype key rather than a GM key. SetValue requires that key and
 * GetValue always writes it.
 */
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    public class GmHouseListAnchor : UnityHashBase
    {
        public GmHouseListAnchor() { }

        public GmHouseListAnchor(Dictionary<object, object> parameters) : base(parameters)
        {
        }

        /// <summary>
        /// 操作コード
        /// </summary>
        public override byte Code
        {
            get { return (byte) GmOperationCode.HouseListAnchor; }
        }

        /// <summary>
        /// アンカー種別
        /// </summary>
        [UnityHashAttribute(Code = (byte)HousingProtocols.ParameterKeys.AnchorArchetype)]
        public int TargetArchetypeId { get; set; }

        /// <summary>
        /// ミュニミュニハッシュをセット
        /// </summary>
        public override bool SetValue(Dictionary<object, object> parameters)
        {
            try
            {
                // A missing key, or a value not boxed as int, throws, so the catch clears IsValid
                // and returns false with TargetArchetypeId unchanged.
                TargetArchetypeId = (int)parameters[(byte)HousingProtocols.ParameterKeys.AnchorArchetype];

                return true;
            }
            catch
            {
                return (IsValid = false);
            }
        }

        /// <summary>
        /// ミュニミュニハッシュにして返却
        /// </summary>
        public override Dictionary<object, object> GetValue()
        {
            return new Dictionary<object, object>
            {
                {(byte) HousingProtocols.ParameterKeys.AnchorArchetype, TargetArchetypeId}
            };
        }
    }
}
