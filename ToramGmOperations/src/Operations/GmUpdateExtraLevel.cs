/*
 * Carries one short level value for operation code 5 under byte key 30. SetValue copies it from a
 * key/value dictionary into ExtraLevel, and GetValue writes it back under the same key.
 */
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations {
    /// <summary>
    /// カンストLv変更
    /// </summary>
    public class GmUpdateExtraLevel : UnityHashBase {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GmUpdateExtraLevel() : base() {
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parameters">パラメータ</param>
        public GmUpdateExtraLevel(Dictionary<object, object> parameters) : base(parameters) {
        }
        /// <summary>
        /// Operationコード
        /// </summary>
        public override byte Code {
            get { return 5; }
        }
        /// <summary>
        /// ユーザー指定カンストLv
        /// </summary>
        [UnityHash(Code = (byte)30)]
        public short ExtraLevel { get; set; }
        /// <summary>
        /// パラメータ設定
        /// </summary>
        /// <param name="parameters">パラメータ</param>
        /// <returns>パラメータ設定成否</returns>
        public override bool SetValue(Dictionary<object, object> parameters) {
            try {
                // Key 30 is mandatory. A missing key, or a value boxed as anything other than
                // short (including int), throws into the catch.
                ExtraLevel = (short)parameters[(byte)30];
                return true;
            } catch {
                // Failure sets IsValid false and returns false, leaving ExtraLevel unchanged.
                return IsValid = false;
            }
        }
        /// <summary>
        /// パラメータ取得
        /// </summary>
        /// <returns>パラメータ</returns>
        public override Dictionary<object, object> GetValue() {
            var parameters = new Dictionary<object, object>();
            // The value is added unconditionally, so a level of 0 still appears as {30: 0}.
            parameters.Add((byte)30, ExtraLevel);
            return parameters;
        }
    }
}
