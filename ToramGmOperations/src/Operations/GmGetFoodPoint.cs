/*
 * Hash payload of the GetFoodPoint GM command, carrying one int, Point, under key FoodPoint (66).
 */
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    public class GmGetFoodPoint : UnityHashBase
    {
        public GmGetFoodPoint() { }

        public GmGetFoodPoint(Dictionary<object, object> parameters) : base(parameters)
        {
        }
        /// <summary>
        /// 操作コード
        /// </summary>
        public override byte Code
        {
            get { return (byte)GmOperationCode.GetFoodPoint; }
        }

        [UnityHashAttribute(Code = (byte)GmParameterKeys.FoodPoint)]
        public int Point { get; set; }

        /// <summary>
        /// ハッシュをセット
        /// </summary>
        public override bool SetValue(Dictionary<object, object> parameters)
        {
            try
            {
                // The key is required. A missing key throws KeyNotFoundException and a non-int
                // value throws InvalidCastException, and the catch turns either into false with
                // IsValid cleared.
                Point = (int)parameters[(byte)GmParameterKeys.FoodPoint];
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
            // Point is written even when it is 0, so every payload that SetValue accepts can be
            // rebuilt.
            return new Dictionary<object, object>
            {
                {(byte) GmParameterKeys.FoodPoint, Point},
            };
        }
    }
}
