/*
 * Carries a GM request that sets a pet's affinity: a long pet uuid under key 184 and a short
 * affinity under key 195, written by GetValue and read back by SetValue.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
	public class GmPetAffinity : UnityHashBase
	{
		public GmPetAffinity(

		)
		{ 
		}
		public GmPetAffinity(Dictionary<Object,Object> parameters) : base(parameters)
		{
		}

		public long PetUuid {
			get;			    
			set;
		}
		public short Affinity {
			get;			    
			set;
		}

		public override byte Code
		{
			get{ return (byte)GmOperationCode.PetAffinity; }
		}

		public override bool SetValue(Dictionary<object, object> parameters)
		{ 
			try
			{
				PetUuid = (long)parameters[(byte)184];
				// Key 195 must hold a boxed short; a boxed int, for example, fails the unbox and
				// SetValue returns false.
				Affinity = (short)parameters[(byte)195];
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
			data.Add((byte)195, this.Affinity);
			return data;
		}
	}
}
