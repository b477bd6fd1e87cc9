/*
 * Carries a GM request that sets a level as a short under key 29, matching the code in the
 * property's UnityHashAttribute; GetValue writes it and SetValue reads it back.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    /// <summary>
    /// レベルアップ　GM
    /// </summary>
    public class GmUpdateLevel : UnityHashBase
    {
        public GmUpdateLevel()
        { 
        }


        public GmUpdateLevel(Dictionary<Object, Object> parameters) : base(parameters)
        {

        }

        public override byte Code
        {
            get { return (byte)GmOperationCode.UpdateLevel; }
        }
        /// <summary>
        /// ユーザーのレベル
        /// </summary>
        [UnityHashAttribute(Code = (byte)29)]
        public short Level
        {
            get;
            set;
        }


        public override bool SetValue(Dictionary<object, object> parameters)
        { 
            try 
            {
                // A short holds levels from -32768 to 32767, and the boxed value must be exactly a
                // short: an int 100 under key 29 throws and the method returns false.
                Level = (short)parameters[(byte)29];	
                return true;
            }
            catch 
            {
                return IsValid = false;
            }	
        }

        public override Dictionary<object, object> GetValue()
        {
            Dictionary<object, object> data = new Dictionary<object, object>();

            data.Add((byte)29, this.Level);	

            return data;
        }	
    }
}
