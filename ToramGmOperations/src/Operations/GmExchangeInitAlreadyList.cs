/*
 * Carries the GM request that clears the list of already-received exchange rewards for one
 * exchange, identified by an Int16 ExchId. SetValue requires the key and GetValue always writes
 * it.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    /// <summary>
    /// 交換所受け取り済みリストの初期化
    /// </summary>
    public class GmExchangeInitAlreadyList : UnityHashBase
    {
        public GmExchangeInitAlreadyList() { }

        public GmExchangeInitAlreadyList(Dictionary<object, object> parameters) : base(parameters)
        {
        }

        /// <summary>
        /// 操作コード
        /// </summary>
        public override byte Code
        {
            get { return (byte) GmOperationCode.ExchangeInitAlreadyList; }
        }

        /// <summary>
        /// ExchID
        /// </summary>
        [UnityHashAttribute(Code = (byte)GmParameterKeys.ExchId)]
        public Int16 ExchId { get; set; }

        /// <summary>
        /// ハッシュをセット
        /// </summary>
        public override bool SetValue(Dictionary<object, object> parameters)
        {
            // ExchId must arrive boxed as Int16. An ID boxed as int, such as 5, throws
            // InvalidCastException, and the method returns false with IsValid cleared and ExchId
            // unchanged.
            try
            {
                //IDハッシュをセット
                ExchId = (Int16)parameters[(byte)GmParameterKeys.ExchId];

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
            return new Dictionary<object, object>
            {
                {(byte) GmParameterKeys.ExchId, ExchId}
            };
        }
    }
}
