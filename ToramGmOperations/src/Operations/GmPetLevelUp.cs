/*
 * Carries a GM request that sets a pet's level: a long pet uuid under key 184 and a short level
 * under key 29, packed by GetValue and unpacked by SetValue.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
	public class GmPetLevelUp : UnityHashBase
	{
		public GmPetLevelUp(

		)
		{ 
		}
		public GmPetLevelUp(Dictionary<Object,Object> parameters) : base(parameters)
		{
		}

		public long PetUuid {
			get;			    
			set;
		}
		public short Level {
			get;			    
			set;
		}

		public override byte Code
		{
			get{ return (byte)GmOperationCode.PetLevelUp; }
		}

		public override bool SetValue(Dictionary<object, object> parameters)
		{ 
			try
			{
				PetUuid = (long)parameters[(byte)184];
				// This runs only after PetUuid is assigned, so if the level cast fails, the new
				// uuid stays in place when false is returned.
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
			Dictionary<object,object> data = new Dictionary<object,object>();

			data.Add((byte)184, this.PetUuid);
			data.Add((byte)29, this.Level);
			return data;
		}
	}
}
