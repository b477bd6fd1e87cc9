/*
 * Carries a GM request that sets the initial level of one pet skill: the pet uuid under key 184,
 * the skill slot under key 210 and a byte level under key 29.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
	public class GmPetSkillInitLevel : UnityHashBase
	{
		public GmPetSkillInitLevel(

		)
		{ 
		}
		public GmPetSkillInitLevel(Dictionary<Object,Object> parameters) : base(parameters)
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
		public byte InitLevel {
			get;			    
			set;
		}

		public override byte Code
		{
			get{ return (byte)GmOperationCode.PetSkillInitLevel; }
		}

		public override bool SetValue(Dictionary<object, object> parameters)
		{ 
			try
			{
				PetUuid = (long)parameters[(byte)184];
				SkillNo = (byte)parameters[(byte)210];
				// Key 29 must hold a boxed byte here, whereas GmPetLevelUp reads the same key as a
				// short, so the two shapes are not interchangeable.
				InitLevel = (byte)parameters[(byte)29];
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
			data.Add((byte)29, this.InitLevel);
			return data;
		}
	}
}
