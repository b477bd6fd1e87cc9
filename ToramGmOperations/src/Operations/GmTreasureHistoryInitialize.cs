/*
 * Carries a GM request that chooses which histories to reset: a treasure-box history flag under
 * key 80 and a drop history flag under key 87. GetValue always writes both flags and SetValue
 * requires both, so each flag travels independently of the other.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    public class GmTreasureHistoryInitialize : UnityHashBase
    {
        public GmTreasureHistoryInitialize()
        {
        }

        public GmTreasureHistoryInitialize(Dictionary<Object,Object> parameters): base(parameters)
        {
        }

        /// <summary>
        /// 宝箱履歴のリセット
        /// true:宝箱履歴リストをリセットする
        /// false:宝箱履歴リストをリセットしない
        /// </summary>
        [UnityHashAttribute(Code = (byte)80)]
        public bool TreasureInitFlag 
        {
            get;
            set;
        }

        /// <summary>
        /// ドロップ履歴のリセット
        /// true:ドロップ履歴リストをリセットする
        /// false:ドロップ履歴リストをリセットしない
        /// </summary>
        [UnityHashAttribute(Code = (byte)87)]
        public bool DropInitFlag
        {
            get;
            set;
        }

        public override byte Code
        {
            get { return (byte)GmOperationCode.TreasureHistoryInitialize; }
        }

        public override bool SetValue(Dictionary<object, object> parameters)
        {
            try
            {
                // Key 80 must hold a boxed bool. A missing key 87 still fails after
                // TreasureInitFlag is assigned, and false is returned.
                TreasureInitFlag = (bool)parameters[(byte)80];
                DropInitFlag = (bool)parameters[(byte)87];
                return true;
            }
            catch
            {
                return IsValid = false;
            }
        }

        public override Dictionary<object, object> GetValue()
        {
            Dictionary<object,object> data = new Dictionary<object,object>();

            // Both flags are added even when false, so the output always has exactly two entries.
            data.Add((byte)80, this.TreasureInitFlag);
            data.Add((byte)87, this.DropInitFlag);
            return data;
        }
    }
}
