/*
 * Carries the GM request that grants an orb costume item. It holds an item ID, a short array and a
 * byte array under the item's CapId and CapValue keys, and a change model ID. Every key is
 * optional on both sides: SetValue reads only what is present, and GetValue writes only nonzero or
 * non-null values.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    /// <summary>
    /// オーブのリクエストの送信クラス改
    /// </summary>
    public class GmGetOrbCostume : UnityHashBase
    {
        /// <summary>
        /// 操作コード
        /// </summary>
        public override byte Code
        {
            get { return (byte) GmOperationCode.GetOrbCostume; }
        }

        /// <summary>
        /// 空のコンストラクタ
        /// </summary>
        public GmGetOrbCostume() { }

        /// <summary>
        /// ハッシュからコンストラクタ
        /// </summary>
        /// <param name="parameters">ハッシュ</param>
        public GmGetOrbCostume(Dictionary<object, object> parameters) : base(parameters) { }

        /// <summary>
        /// アイテム種別ID
        /// </summary>
        [UnityHashAttribute(Code = (byte)GmParameterKeys.ItemId)]
        public Int32 ItemId { get; set; }

        [UnityHashAttribute(Code = (byte)Item.CapId, IsOptional = true)]
        public short[] CapId { get; set; }

        [UnityHashAttribute(Code = (byte)Item.CapValue, IsOptional = true)]
        public byte[] CapVal { get; set; }

        [UnityHashAttribute(Code = (byte)Item.ChangeModelId, IsOptional = true)]
        public Int32 ChangeModelId { get; set; }

        /// <summary>
        /// ミュニミュニハッシュをセット
        /// </summary>
        /// <param name="parameters">ミュニミュニハッシュ</param>
        public override bool SetValue(Dictionary<object, object> parameters)
        {
            try
            {

                // Absent ItemId, CapId or CapValue keys leave those properties unchanged, and the
                // arrays are stored by reference.
                if (parameters.ContainsKey((byte) GmParameterKeys.ItemId))
                {
                    //アイテム種別ID
                    ItemId = (Int32) parameters[(byte) GmParameterKeys.ItemId];
                }

                if (parameters.ContainsKey((byte) Item.CapId))
                {
                    CapId = (short[]) parameters[(byte) Item.CapId];
                }

                if (parameters.ContainsKey((byte) Item.CapValue))
                {
                    CapVal = (byte[]) parameters[(byte) Item.CapValue];
                }

                if (parameters.ContainsKey((byte)Item.ChangeModelId))
                {
                    ChangeModelId = (Int32)parameters[(byte)Item.ChangeModelId];
                }
                else
                {
                    // Only ChangeModelId is reset to 0 when absent, so reusing an instance never
                    // carries an old model ID into a request that omits it.
                    ChangeModelId = 0;
                }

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
        /// <returns>ミュニミュニハッシュ</returns>
        public override Dictionary<object, object> GetValue()
        {
            Dictionary<object, object> res = new Dictionary<object, object>();

            // Zero and null mean unset here. ItemId 0 and ChangeModelId 0 are omitted, so an
            // instance with only CapId set yields a single entry.
            if (ItemId != 0) res.Add((byte)GmParameterKeys.ItemId, ItemId);
            if (CapId != null) res.Add((byte)Item.CapId, CapId);
            if (CapVal != null) res.Add((byte)Item.CapValue, CapVal);
            if (ChangeModelId != 0) res.Add((byte)Item.ChangeModelId, ChangeModelId);

            return res;
        }
    }
}
