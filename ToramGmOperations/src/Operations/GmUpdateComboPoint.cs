/*
 * Carries a GM request that updates combo points as a single byte under key 221, the same key
 * GmExchangeSetPoint uses for an int total.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
	/// <summary>
	/// コンボポイント更新　GM
	/// </summary>
	public class GmUpdateComboPoint : UnityHashBase
	{
	
		public GmUpdateComboPoint()
		{
		}
	
		
		public GmUpdateComboPoint(Dictionary<Object, Object> parameters) : base(parameters)
		{
		
		}
	    						
		
		public override byte Code
		{
			get { return (byte)GmOperationCode.UpdateComboPoint; }
		}

        [UnityHashAttribute(Code = (byte)221)]
    	public byte ComboPoint 
    	{
    	    get; 
    	    set;
    	}

			
		public override bool SetValue(Dictionary<object, object> parameters)
		{ 
			try 
			{
                // The value must be a boxed byte, which caps combo points at 255; a boxed int here
                // makes SetValue return false.
                ComboPoint = (byte)parameters[(byte)221];	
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
            
            data.Add((byte)221, this.ComboPoint);	
            
            return data;
		}	
	}
}
