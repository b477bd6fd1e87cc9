/*
 * Carries a GM house initialize request with one optional byte Type under key 245. Zero means
 * absent: GetValue omits the key when Type is 0, and SetValue leaves Type untouched when the key
 * is missing, so a default instance round-trips through an empty dictionary.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;
using Garnorex.Photon.Packet;

namespace Toram.Gm.Operations
{
    public class GmHouseInitializeObject : UnityHashBase
    {
        public GmHouseInitializeObject()
        {

        }
        public GmHouseInitializeObject(Dictionary<Object, Object> parameters) : base(parameters)
        {
        }

        public override byte Code
        {
            get { return (byte)GmOperationCode.HouseInitializeObject; }
        }

		#region パラメータ

        [PacketParameter(Code = (byte)245, IsOptional = true)]
		public byte Type
		{
			get;
			set;
		}
		#endregion

		public override Dictionary<object, object> GetValue()
		{
			Dictionary<object, object> data = new Dictionary<object, object>();

			// Example: Type 3 yields {245: 3}, while Type 0 yields an empty dictionary.
			if (Type != 0) {
				data.Add((byte)245, Type);
			}
			return data;
		}

        public override bool SetValue(Dictionary<object, object> parameters)
        { 
            try 
            {
				if (parameters.ContainsKey((byte)245)) {
					Type = (byte)parameters[(byte)245];
				}
				return true;
            }
            catch 
            {
                return IsValid = false;
            }
        }
    }
}
