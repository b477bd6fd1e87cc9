/*
 * Carries the GM request that ends a defence session with an end type byte, keyed by the defence
 * protocol's EndType parameter. SetValue requires that key and GetValue always writes it.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    /// <summary>
    /// 終了
    /// </summary>
    public class GmDefenceEnd : UnityHashBase
    {
        /// <summary>
        /// 操作コード
        /// </summary>
        public override byte Code
        {
            get { return (byte)GmOperationCode.DefenceEnd; }
        }

        /// <summary>
        /// 空のコンストラクタ
        /// </summary>
        public GmDefenceEnd() { }

        /// <summary>
        /// ハッシュからコンストラクタ
        /// </summary>
        /// <param name="parameters">ハッシュ</param>
        public GmDefenceEnd(Dictionary<object, object> parameters) : base(parameters) { }
        
        /// <summary>
        /// 終了タイプ
        /// </summary>
        [UnityHashAttribute(Code = (byte)DefenceProtocols.ParameterKeys.EndType)]
        public Byte EndType { get; set; }

        /// <summary>
        /// ミュニミュニハッシュをセット
        /// </summary>
        /// <param name="parameters">ミュニミュニハッシュ</param>
        public override bool SetValue(Dictionary<object, object> parameters)
        {
            // EndType must be boxed as byte. A missing key and a value boxed as int both throw,
            // and the catch clears IsValid and returns false, leaving EndType at its previous
            // value.
            try
            {
                //終了タイプ
                EndType = (Byte)parameters[(byte)DefenceProtocols.ParameterKeys.EndType];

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
            // The entry is written even when the end type is 0.
            return new Dictionary<object, object>
            {
                //終了タイプ
                {
                    (byte)DefenceProtocols.ParameterKeys.EndType, EndType
                }
            };
        }
    }
}
