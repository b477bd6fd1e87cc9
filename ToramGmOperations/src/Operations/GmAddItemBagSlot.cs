/*
 * Carries the GM request that raises the item bag slot count, as one int under the
 * AddItemBagSlotNum key. SetValue fills the property from an incoming dictionary and GetValue
 * builds the outgoing one, while Code identifies the operation.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    /// <summary>
    /// 所持アイテム数増加
    /// </summary>
    public class GmAddItemBagSlot : UnityHashBase
    {
        public GmAddItemBagSlot() { }

        public GmAddItemBagSlot(Dictionary<object, object> parameters) : base(parameters)
        {
        }

        /// <summary>
        /// 操作コード
        /// </summary>
        public override byte Code
        {
            get { return (byte) GmOperationCode.AddItemBagSlot; }
        }

        /// <summary>
        /// アイテムBOX増加数
        /// </summary>
        [UnityHashAttribute(Code = (byte) GmParameterKeys.AddItemBagSlotNum, IsOptional = true)]
        public int AddItemBagSlotNum { get; set; }

        /// <summary>
        /// ハッシュをセット
        /// </summary>
        public override bool SetValue(Dictionary<object, object> parameters)
        {
            try
            {
                //アイテムBOX増加数
                if (parameters.ContainsKey((byte) GmParameterKeys.AddItemBagSlotNum))
                {
                    // Unboxing needs a boxed int exactly, so a boxed short or long throws
                    // InvalidCastException, which the catch turns into a false result. When the
                    // key is absent, the property keeps its current value.
                    AddItemBagSlotNum = (int) parameters[(byte) GmParameterKeys.AddItemBagSlotNum];
                }

                return true;
            }
            catch
            {
                return (IsValid = false);
            }
        }

        /// <summary>
        /// ハッシュにして返却
        /// </summary>
        public override Dictionary<object, object> GetValue()
        {
            // Unlike SetValue, this always writes the key, even when the count is 0.
            return new Dictionary<object, object>
            {
                {(byte) GmParameterKeys.AddItemBagSlotNum, AddItemBagSlotNum}
            };
        }
    }
}
