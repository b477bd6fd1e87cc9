/*
 * Carries the GM request that sets a cooking recipe's experience, as a recipe ID int and an Int16
 * experience value. SetValue reads both keys and GetValue writes both.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    public class GmCuisineRecipeSetting : UnityHashBase
    {
        public GmCuisineRecipeSetting() { }

        public GmCuisineRecipeSetting(Dictionary<object, object> parameters) : base(parameters)
        {
        }

        public override byte Code
        {
            get { return (byte) GmOperationCode.CuisineRecipeSetting; }
        }

        /// <summary>
        /// レシピID
        /// </summary>
        [PacketParameter(Code = (byte)GmParameterKeys.RecipeId)]
        public int Id
        {
            get; set;
        }

        /// <summary>
        /// 獲得経験値
        /// </summary>
        [PacketParameter(Code = (byte)GmParameterKeys.Exp)]
        public Int16 Exp
        {
            get; set;
        }

        public override bool SetValue(Dictionary<object, object> parameters)
        {
            // No try block wraps these reads. A missing key, or a value not boxed as exactly int
            // or Int16, throws out of SetValue to the caller, and IsValid is left unchanged.
            Id = (int)parameters[(byte)GmParameterKeys.RecipeId];
            Exp = (Int16)parameters[(byte)GmParameterKeys.Exp];

            return true;
        }

        public override Dictionary<object, object> GetValue()
        {
            return new Dictionary<object, object>
            {
                {(byte) GmParameterKeys.RecipeId, Id},
                {(byte)GmParameterKeys.Exp, Exp}
            };
        }
    }
}
