/*
 * Carries a GM pet reset request identified only by a long pet uuid, which GetValue writes and
 * SetValue reads under key 184.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
	public class GmPetReset : UnityHashBase
	{
		public GmPetReset(

		)
		{ 
		}
		public GmPetReset(Dictionary<Object,Object> parameters) : base(parameters)
		{
		}

        /// <summary>
        /// ペットuuid
        /// </summary>
		public long PetUuid {
			get;			    
			set;
		}



		public override byte Code
		{
			get{ return (byte)GmOperationCode.PetReset; }
		}

		public override bool SetValue(Dictionary<object, object> parameters)
		{ 
			try
			{
				// A missing key 184, or a value boxed as anything but long, throws; the catch
				// turns that into a false result and clears IsValid.
				PetUuid = (long)parameters[(byte)184];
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

			data.Add((byte)184, this.PetUuid);
			return data;
		}
	}
}
