/*
 * Carries the GM request that raises the additional-effect slot count as a single optional int.
 * SetValue reads it when present and GetValue sends it only when it is nonzero, so a 0 value never
 * appears in the outgoing dictionary.
 */
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    /// <summary>
    /// 追加効果スロット数増加
    /// </summary>
    public class GmAddParameterSlot : UnityHashBase
    {
        public GmAddParameterSlot() { }

        public GmAddParameterSlot(Dictionary<object, object> parameters) : base(parameters)
        {
        }

        /// <summary>
        /// 操作コード
        /// </summary>
        public override byte Code
        {
            get { return (byte)GmOperationCode.AddParameterSlot; }
        }

        /// <summary>
        /// 追加効果スロット増加数
        /// </summary>
        [UnityHashAttribute(Code = (byte)GmParameterKeys.AddParameterSlotNum, IsOptional = true)]
        public int AddParameterSlotNum { get; set; }

        /// <summary>
        /// ハッシュをセット
        /// </summary>
        public override bool SetValue(Dictionary<object, object> parameters)
        {
            // An absent key leaves AddParameterSlotNum as it was, and a value boxed as anything
            // other than int throws and is caught below.
            try
            {
                //追加効果スロット増加数
                AddParameterSlotNum = parameters.ContainsKey((byte)GmParameterKeys.AddParameterSlotNum) ? (int)parameters[(byte)GmParameterKeys.AddParameterSlotNum] : AddParameterSlotNum;

                return true;
            }
            catch
            {
                return IsValid = false;
            }
        }

        /// <summary>
        /// ハッシュにして返却
        /// </summary>
        public override Dictionary<object, object> GetValue()
        {
            Dictionary<object, object> res = new Dictionary<object, object>();

            // Example: a count of 3 yields one entry, while a count of 0 yields an empty
            // dictionary, which SetValue on a fresh instance reads back as 0.
            if (AddParameterSlotNum != 0) res.Add((byte)GmParameterKeys.AddParameterSlotNum, AddParameterSlotNum);

            return res;
        }
    }
}
