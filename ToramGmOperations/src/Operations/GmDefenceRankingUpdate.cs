/*
 * Carries the GM request that updates the defence ranking. It holds no parameters, so only the
 * operation code distinguishes it.
 */
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    public class GmDefenceRankingUpdate : UnityHashBase
    {
        /// <summary>
        /// 操作コード
        /// </summary>
        public override byte Code
        {
            get { return (byte) GmOperationCode.DefenceRankingUpdate; }
        }

        /// <summary>
        /// 空のコンストラクタ
        /// </summary>
        public GmDefenceRankingUpdate() { }

        /// <summary>
        /// ハッシュからコンストラクタ
        /// </summary>
        /// <param name="parameters">ハッシュ</param>
        public GmDefenceRankingUpdate(Dictionary<object, object> parameters) : base(parameters) { }

        /// <summary>
        /// ミュニミュニハッシュをセット
        /// </summary>
        /// <param name="parameters">ミュニミュニハッシュ</param>
        public override bool SetValue(Dictionary<object, object> parameters)
        {
            // Nothing is read, so any dictionary, including an empty one, yields true and leaves
            // IsValid untouched.
            try
            {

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
            // Returns a new empty dictionary on each call.
            return new Dictionary<object, object>
            {
            };
        }
    }
}
