/*
 * Hash payload of the GetOrbShard GM command, carrying one int, OrbShard, under the literal key
 * 230.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
	/// <summary>
	/// オーブのかけら取得　GM
	/// </summary>
	public class GmGetOrbShard : UnityHashBase
	{

		public GmGetOrbShard()
		{
		}


		public GmGetOrbShard(Dictionary<Object, Object> parameters)
			: base(parameters)
		{

		}


		public override byte Code
		{
			get { return (byte)GmOperationCode.GetOrbShard; }
		}
		/// <summary>
		/// 設定するオーブのかけら数
		/// </summary>
		[UnityHashAttribute( Code = (byte)230 )]
		public int OrbShard 
		{
			get; 
			set;
		}


		public override bool SetValue(Dictionary<object, object> parameters)
		{
			try
			{
				// The key is required: a missing key or non-int value is caught and reported as
				// false with IsValid cleared.
				OrbShard = (int)parameters[(byte)230];	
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
			// The attribute, SetValue and GetValue each spell key 230 out, so a change must touch
			// all three.
			data.Add((byte)230, this.OrbShard);	
			return data;
		}	
	}
}
