/*
 * Carries the GM request that sets the area bonus gauge, a single Int16 value keyed by
 * AreaBonusGauge. SetValue reads it from an incoming dictionary and GetValue writes it back under
 * the same key, and a failed read leaves IsValid false.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    /// <summary>
    /// エリアボーナスゲージの変更
    /// </summary>
    public class GmAreaBonusUpdate: UnityHashBase
    {
        /// <summary>
        /// 操作コード
        /// </summary>
        public override byte Code
        {
            get { return (byte)GmOperationCode.AreaBonusUpdate; }
        }

        /// <summary>
        /// 空のコンストラクタ
        /// </summary>
        public GmAreaBonusUpdate() { }

        /// <summary>
        /// ハッシュからコンストラクタ
        /// </summary>
        /// <param name="parameters">ハッシュ</param>
        public GmAreaBonusUpdate(Dictionary<object, object> parameters) : base(parameters)
        {
        }

        /// <summary>
        /// エリアボーナスゲージ
        /// </summary>
        [UnityHashAttribute(Code = (byte)GmParameterKeys.AreaBonusGauge)]
        public Int16 AreaBonusGauge { get; set; }
        /// <summary>
        /// ミュニミュニハッシュをセット
        /// </summary>
        /// <param name="parameters">ミュニミュニハッシュ</param>
        public override bool SetValue(Dictionary<object, object> parameters)
        {
            // The key is required. A missing entry throws KeyNotFoundException, and a value not
            // boxed as Int16 (for example a boxed int 100) throws InvalidCastException; both end
            // in the catch, which clears IsValid and returns false.
            try
            {
                //エリアボーナスゲージの値
                AreaBonusGauge = (Int16)parameters[(byte)GmParameterKeys.AreaBonusGauge];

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
            return new Dictionary<object, object>
            {
                {(byte) GmParameterKeys.AreaBonusGauge, AreaBonusGauge}
            };
        }
    }
}
