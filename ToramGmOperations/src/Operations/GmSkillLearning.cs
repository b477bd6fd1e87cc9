/*
 * Carries a GM skill learning request made of a skill tree type and a learned level, both bytes,
 * under keys 103 and 104. GetValue writes the pair and SetValue reads it back in the same order,
 * and the key codes match those in each property's UnityHashAttribute.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
    /// <summary>
    /// スキル習得　GM
    /// </summary>
    public class GmSkillLearning : UnityHashBase
    {
        
        public GmSkillLearning()
        { 
        }
        
        
        public GmSkillLearning(Dictionary<Object, Object> parameters) : base(parameters)
        {
        
        }
                					
        
        public override byte Code
        {
            get { return (byte)GmOperationCode.SkillLearning; }
        }
        
        /// <summary>
        /// スキルのタイプ
        /// </summary>
        [UnityHashAttribute( Code = (byte)103 )]
        public byte SkillTreeType
        {
            get; 
            set;
        }
				/// <summary>
				/// スキルの習得レベル
				/// </summary>
				[UnityHashAttribute( Code = (byte)104 )]
				public byte SkillTreeLevel
				{
					get; 
					set;
				}

		
        public override bool SetValue(Dictionary<object, object> parameters)
        { 
            try 
            {
                // Both values must be boxed bytes; an int such as 5 under key 103 fails the unbox,
                // and the catch returns false after clearing IsValid.
                SkillTreeType = (byte)parameters[(byte)103];
                // If only this key is missing, SkillTreeType has already been overwritten when
                // false is returned.
                SkillTreeLevel = (byte)parameters[(byte)104];
                return true;
            }
            catch 
            {
                return IsValid = false;
            }
        }
			
        public override Dictionary<object, object> GetValue()
        {
            Dictionary<object, object> data = new Dictionary<object, object>();
            
            data.Add((byte)103, this.SkillTreeType);
            data.Add((byte)104, this.SkillTreeLevel);
            return data;
        }
    }
}
