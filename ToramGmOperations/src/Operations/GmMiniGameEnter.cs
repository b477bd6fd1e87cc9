/*
 * Carries a GM request to enter a mini game: a field id and member limit under keys 3 and 4, plus
 * an optional nested EmergencyPositionData under key 2. SetValue unpacks the two ints and then has
 * SetClass rebuild the nested object from its own dictionary. GetValue mirrors this, writing the
 * ints before GetClass appends the nested dictionary, and it does so only when the object exists.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    public class GmMiniGameEnter : UnityHashBase
    {
        public GmMiniGameEnter(

        )
        { 
        }
        public GmMiniGameEnter(Dictionary<Object,Object> parameters) : base(parameters)
        {
        }

        public int FieldId {
            get;			    
            set;
        }
        public int MemberMax {
            get;			    
            set;
        }
        public global::Toram.Common.Parameters.EmergencyPositionData EmergencyPositionData {
            get;           
            set;
        }

        /// <summary>
        /// Key 2 must hold a Dictionary&lt;object,object&gt;, and any other type throws; because
        /// this runs inside SetValue's try, the error becomes a false result.
        /// </summary>
        private void SetClass( Dictionary<object,object> parameters )
        {
            if (parameters.ContainsKey((byte)2)) {
                EmergencyPositionData = new global::Toram.Common.Parameters.EmergencyPositionData((Dictionary<object,object>)parameters[(byte)2]);
            }
        }
        private void GetClass( Dictionary<object,object> parameters )
        {
            // A null EmergencyPositionData means no key 2 is written, and SetValue treats that as
            // absent.
            if (EmergencyPositionData != null) {
                parameters.Add((byte)2, EmergencyPositionData.GetValue());
            }
		}
        public override byte Code
        {
            get{ return (byte)GmOperationCode.MiniGameEnter; }
        }


        public override bool SetValue(Dictionary<object, object> parameters)
        { 
            try
            {
                FieldId = (int)parameters[(byte)3];
                MemberMax = (int)parameters[(byte)4];
                SetClass(parameters);
                return true;
            }
            catch
            {
                return IsValid = false;
            }
        }


        public override Dictionary<object, object> GetValue()
        {
            Dictionary<object,object> data = new Dictionary<object,object>();

            data.Add((byte)3, this.FieldId);
            data.Add((byte)4, this.MemberMax);
            GetClass(data);
            return data;
        }
    }
}
