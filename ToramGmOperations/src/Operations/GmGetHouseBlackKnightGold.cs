/*
 * Carries a GM request with a single int Gold value, stored in the outgoing and incoming
 * dictionaries under key 28. SetValue returns false instead of throwing when that key is missing
 * or holds a non-int.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;
using Garnorex.Photon.Packet;

namespace Toram.Gm.Operations
{
    public class GmGetHouseBlackKnightGold : UnityHashBase
    {
        public GmGetHouseBlackKnightGold()
        {

        }
        public GmGetHouseBlackKnightGold(Dictionary<Object, Object> parameters) : base(parameters)
        {
        }

        public override byte Code
        {
            get { return (byte)GmOperationCode.GetHouseBlackKnightGold; }
        }

		#region パラメータ
        [PacketParameter(Code = (byte)195)]
		public int Gold
		{
			get;
			set;
		}
		#endregion

		public override Dictionary<object, object> GetValue()
		{
			// The collection initializer adds key 28 once, so the result always holds exactly one
			// entry.
			return new Dictionary<object, object>(){
				{(byte)28, Gold}
			};
		}

        public override bool SetValue(Dictionary<object, object> parameters)
        { 
            try
            {
				Gold = (int)parameters[(byte)28];
				return true;
            }
            catch 
            {
                return IsValid = false;
            }
        }
    }
}
