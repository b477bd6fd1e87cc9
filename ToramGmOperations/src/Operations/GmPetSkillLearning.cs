/*
 * Carries a GM request that teaches a pet a skill in a given slot: the pet uuid under key 184, the
 * slot under 210, an int skill id under 90 and a byte motion id under 113. SetValue reads the four
 * keys in order and returns false at the first missing or mistyped one.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
	public class GmPetSkillLearning : UnityHashBase
	{
		public GmPetSkillLearning(

		)
		{ 
		}
		public GmPetSkillLearning(Dictionary<Object,Object> parameters) : base(parameters)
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
		public int SkillId {
			get;			    
			set;
		}
		public byte MotionId {
			get;			    
			set;
		}

		public override byte Code
		{
			get{ return (byte)GmOperationCode.PetSkillLearning; }
		}

		public override bool SetValue(Dictionary<object, object> parameters)
		{ 
			try
			{
				PetUuid = (long)parameters[(byte)184];
				SkillNo = (byte)parameters[(byte)210];
				// The skill id is a boxed int, while the neighbouring slot and motion values are
				// bytes.
				SkillId = (int)parameters[(byte)90];
				MotionId = (byte)parameters[(byte)113];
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
			data.Add((byte)90, this.SkillId);
			data.Add((byte)113, this.MotionId);
			return data;
		}
	}
}
