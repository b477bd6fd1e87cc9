/*
 * Carries a display time for operation code 8 as a single short under byte key 176. SetValue reads
 * that key from a key/value dictionary into Time, and GetValue builds a fresh dictionary holding
 * only that key. The key is required in both directions, so a dictionary produced by GetValue can
 * be passed back to SetValue.
 */
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations {
    /// <summary>
    /// ワールドブロードキャスト追加
    /// </summary>
    public class GmAddWorldChat : UnityHashBase {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GmAddWorldChat() : base() {
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parameters">パラメータ</param>
        public GmAddWorldChat(Dictionary<object, object> parameters) : base(parameters) {
        }
        /// <summary>
        /// Operationコード
        /// </summary>
        public override byte Code {
            get { return 8; }
        }
        /// <summary>
        /// 表示時間
        /// </summary>
        [UnityHash(Code = (byte)176)]
        public short Time { get; set; }
        /// <summary>
        /// パラメータ設定
        /// </summary>
        /// <param name="parameters">パラメータ</param>
        /// <returns>パラメータ設定成否</returns>
        public override bool SetValue(Dictionary<object, object> parameters) {
            try {
                // Unboxing needs a boxed short exactly, so a boxed int such as 30 throws
                // InvalidCastException. A missing key 176 throws as well.
                Time = (short)parameters[(byte)176];
                return true;
            } catch {
                // Any failure sets IsValid false and returns false. Time keeps its earlier value
                // because the assignment never ran.
                return IsValid = false;
            }
        }
        /// <summary>
        /// パラメータ取得
        /// </summary>
        /// <returns>パラメータ</returns>
        public override Dictionary<object, object> GetValue() {
            var parameters = new Dictionary<object, object>();
            // Time is always added, even when zero. For example, Time 0 gives {176: 0}.
            parameters.Add((byte)176, Time);
            return parameters;
        }
    }
}
