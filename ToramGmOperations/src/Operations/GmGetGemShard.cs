/*
 * Carries the GM request that sets the number of gem shards to obtain, as one int keyed by
 * GemShard. SetValue requires it and GetValue always writes it.
 */
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    /// <summary>
    /// 獲得したい宝玉のカケラ数を設定する
    /// </summary>
    public class GmGetGemShard : UnityHashBase
    {
        // Constructors
        public GmGetGemShard() { }
        public GmGetGemShard(Dictionary<object, object> parameters) : base(parameters){}

        /// <summary>
        /// 操作コード
        /// </summary>
        public override byte Code
        {
            get { return (byte) GmOperationCode.GetGemShard; }
        }

        /// <summary>
        /// 獲得したい宝玉のカケラ数
        /// </summary>
        [UnityHashAttribute(Code = (byte) GmParameterKeys.GemShard)]
        public int GemShard { get; set; }
        
        // Methods

        public override bool SetValue(Dictionary<object, object> parameters)
        {
            try
            {
                // A missing key, or a count boxed as a type other than int, throws, and the catch
                // clears IsValid and returns false.
                GemShard = (int)parameters[(byte) GmParameterKeys.GemShard];
                return true;
            }
            catch
            {
                return (IsValid = false);
            }
        }

        public override Dictionary<object, object> GetValue()
        {
            return new Dictionary<object, object>
            {
                {(byte) GmParameterKeys.GemShard, GemShard}
            };
        }
    }
}
