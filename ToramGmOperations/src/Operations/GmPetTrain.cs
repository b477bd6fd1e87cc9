/*
 * Carries a GM request that sets a pet's training value: a long pet uuid under key 184 and a short
 * train value under key 195.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
	public class GmPetTrain : UnityHashBase
	{
		public GmPetTrain(

		)
		{ 
		}
		public GmPetTrain(Dictionary<Object,Object> parameters) : base(parameters)
		{
		}

		public long PetUuid {
			get;			    
			set;
		}
		public short Train {
			get;			    
			set;
		}

		public override byte Code
		{
			get{ return (byte)GmOperationCode.PetTrain; }
		}

		public override bool SetValue(Dictionary<object, object> parameters)
		{ 
			try
			{
				PetUuid = (long)parameters[(byte)184];
				// Key 195 must hold a boxed short; a mismatch or a missing key makes SetValue
				// return false, with PetUuid already updated.
				Train = (short)parameters[(byte)195];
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
			data.Add((byte)195, this.Train);
			return data;
		}
	}
}
