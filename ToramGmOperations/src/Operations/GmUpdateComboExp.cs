/*
 * Carries a GM request that updates combo experience as a single int under key 222, written by
 * GetValue and read back by SetValue. The dictionary from GetValue always holds exactly that one
 * entry.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
	/// <summary>
	/// コンボ経験値更新　GM
	/// </summary>
	public class GmUpdateComboExp : UnityHashBase
	{
	
		public GmUpdateComboExp()
		{
		}
	
		
		public GmUpdateComboExp(Dictionary<Object, Object> parameters) : base(parameters)
		{
		
		}
	    						
		
		public override byte Code
		{
			get { return (byte)GmOperationCode.UpdateComboExp; }
		}
	        /// <summary>
	        /// 設定する経験値
	        /// </summary>
	        [UnityHashAttribute( Code = (byte)222 )]
	    	public int ComboExp 
	    	{
	    	    get; 
	    	    set;
	    	}

			
		public override bool SetValue(Dictionary<object, object> parameters)
		{ 
			try 
			{
                // Key 222 is required and must hold a boxed int; otherwise the exception is
                // caught, IsValid is cleared and false is returned.
                ComboExp = (int)parameters[(byte)222];	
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
            
            data.Add((byte)222, this.ComboExp);	
            
            return data;
		}	
	}
}
