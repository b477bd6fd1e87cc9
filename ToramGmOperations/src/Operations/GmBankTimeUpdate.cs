/*
 * Carries the GM request that changes a bank's remaining days, as a bank type byte and a day count
 * int. SetValue requires both keys and GetValue always writes both.
 */
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    public class GmBankTimeUpdate : UnityHashBase
    {
        public GmBankTimeUpdate() { }

        public GmBankTimeUpdate(Dictionary<object, object> parameters) : base(parameters)
        {
        }

        /// <summary>
        /// 操作コード
        /// </summary>
        public override byte Code
        {
            get { return (byte)GmOperationCode.BankTimeUpdate; }
        }

        /// <summary>
        /// 倉庫タイプ
        /// </summary>
        public byte BankType { get; set; }

        /// <summary>
        /// 期限まで残り日数
        /// </summary>
        public int Day { get; set; }

        /// <summary>
        /// ハッシュをセット
        /// </summary>
        public override bool SetValue(Dictionary<object, object> parameters)
        {
            // The reads run in order, so if BankType succeeds and Day then fails, BankType keeps
            // its new value while the method returns false and IsValid is cleared.
            try
            {
                //倉庫タイプ
                BankType = (byte)parameters[(byte)GmParameterKeys.BankType];
                //期限まで残り日数
                Day = (int)parameters[(byte)GmParameterKeys.Day];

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
            // Both entries are written even when they are zero.
            return new Dictionary<object, object>
            {
                //倉庫タイプ
                {(byte) GmParameterKeys.BankType, BankType},
                //期限まで残り日数
                {(byte) GmParameterKeys.Day, Day}
            };
        }
    }
}
