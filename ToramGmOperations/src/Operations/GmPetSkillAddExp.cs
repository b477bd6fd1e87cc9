/*
 * Carries a GM request that adds experience to one pet skill: the pet uuid under key 184, the
 * skill slot number under key 210 and an int amount under GmParameterKeys.Exp. GetValue and
 * SetValue use the same three keys in the same order.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
	public class GmPetSkillAddExp : UnityHashBase
	{
		public GmPetSkillAddExp(

		)
		{ 
		}
		public GmPetSkillAddExp(Dictionary<Object,Object> parameters) : base(parameters)
		{
		}

		public long PetUuid {
			get;			    
			set;
		}
		public byte SkillNo {
			get;			    
			set;
		}
		public int Exp {
			get;			    
			set;
		}

		public override byte Code
		{
			get{ return (byte)GmOperationCode.PetSkillAddExp; }
		}

		public override bool SetValue(Dictionary<object, object> parameters)
		{ 
			try
			{
				PetUuid = (long)parameters[(byte)184];
				SkillNo = (byte)parameters[(byte)210];
				// Reading stops at the first failing key, so earlier properties may already be
				// updated when false is returned.
				Exp = (int)parameters[(byte)GmParameterKeys.Exp];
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
			data.Add((byte)210, this.SkillNo);
			data.Add((byte)GmParameterKeys.Exp, this.Exp);
			return data;
		}
	}
}
