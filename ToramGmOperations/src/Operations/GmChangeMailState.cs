/*
 * Carries the GM request that changes a mail's state, using the mail protocol's parameter keys
 * rather than the GM keys. The mail is identified by a 64-bit unique ID and a mail type byte, and
 * the request supplies a new state byte and a limit int. SetValue requires all four keys and
 * GetValue always writes all four, so a dictionary produced by GetValue reads back into an equal
 * instance.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    /// <summary>
    /// メール状態変更
    /// </summary>
    public class GmChangeMailState : UnityHashBase
    {
        /// <summary>
        /// 操作コード
        /// </summary>
        public override byte Code
        {
            get { return (byte)GmOperationCode.ChangeMailState; }
        }

        /// <summary>
        /// 空のコンストラクタ
        /// </summary>
        public GmChangeMailState() { }

        /// <summary>
        /// ハッシュからコンストラクタ
        /// </summary>
        /// <param name="parameters">ハッシュ</param>
        public GmChangeMailState(Dictionary<object, object> parameters) : base(parameters) { }

        /// <summary>
        /// メールのユニークID
        /// </summary>
        [UnityHashAttribute(Code = (byte)MailProtocols.ParameterKeys.UniqueId)]
        public Int64 UniqueId { get; set; }

        /// <summary>
        /// メール種別
        /// </summary>
        [UnityHashAttribute(Code = (byte)MailProtocols.ParameterKeys.MailType)]
        public Byte MailType { get; set; }

        /// <summary>
        /// メール状態
        /// </summary>
        [UnityHashAttribute(Code = (byte)MailProtocols.ParameterKeys.MailState)]
        public byte MailState { get; set; }

        /// <summary>
        /// 期限
        /// </summary>
        [UnityHashAttribute(Code = (byte)MailProtocols.ParameterKeys.Limit)]
        public int Limit { get; set; }
        
        /// <summary>
        /// ミュニミュニハッシュをセット
        /// </summary>
        /// <param name="parameters">ミュニミュニハッシュ</param>
        public override bool SetValue(Dictionary<object, object> parameters)
        {
            // Each cast is an unboxing and must match exactly, so a unique ID sent as int throws
            // InvalidCastException. Reads go in order, so a failure on MailState leaves UniqueId
            // and MailType already updated while the method returns false and clears IsValid.
            try
            {
                // メールのユニークID
                UniqueId = (Int64)parameters[(byte)MailProtocols.ParameterKeys.UniqueId];
                // メール種別
                MailType = (Byte)parameters[(byte)MailProtocols.ParameterKeys.MailType];
                // メール状態
                MailState = (Byte)parameters[(byte)MailProtocols.ParameterKeys.MailState];
                // 期限
                Limit = (int)parameters[(byte)MailProtocols.ParameterKeys.Limit];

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
            // Entries are written even when zero, so the receiver always finds every key SetValue
            // expects.
            return new Dictionary<object, object>
            {
                //メールのユニークID
                {
                    (byte)MailProtocols.ParameterKeys.UniqueId, UniqueId
                }, 
                //メール種別
                {
                    (byte)MailProtocols.ParameterKeys.MailType, MailType
                },
                //メール状態
                {
                    (byte)MailProtocols.ParameterKeys.MailState, MailState
                },
                //期限
                {
                    (byte)MailProtocols.ParameterKeys.Limit, Limit
                },
            };
        }
    }
}
