/*
 * Carries a GM request to recover treasure keys, holding the count as a byte under key 253 for
 * both GetValue and SetValue.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
	public class GmTreasureKeyRecover :UnityHashBase
	{
		public GmTreasureKeyRecover()
		{ 
		}
        public GmTreasureKeyRecover(Dictionary<Object, Object> parameters) : base(parameters)
		{
		}

        public override byte Code
        {
            get{ return (byte)GmOperationCode.TreasureKeyRecover; }
        }

		/// <summary>
		/// 回復するキー数
		/// </summary>
		[UnityHashAttribute( Code = (byte)253 )]
		public byte RecoverKeyNum 
		{
			get;
			set;
		}

		public override bool SetValue(Dictionary<object, object> parameters)
		{
			try
			{
				// A byte limits the count to 0 through 255, and the stored value must be a boxed
				// byte; an int 3 under key 253 fails the unbox and the method returns false.
				RecoverKeyNum = (byte)parameters[(byte)253];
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

			data.Add((byte)253, this.RecoverKeyNum);

			return data;
		}
	}
}
