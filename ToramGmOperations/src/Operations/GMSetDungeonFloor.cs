/*
 * Carries a GM request that sets a dungeon floor depth together with a target type, converting
 * between two typed properties and a byte-keyed dictionary under keys 240 and 164. GetValue writes
 * both keys, and SetValue reads them back and returns false instead of throwing.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
	/// <summary>
	/// ダンジョンのフロア数をセットするGM
	/// </summary>
	public class GMSetDungeonFloor : UnityHashBase
	{

		public GMSetDungeonFloor()
		{
		}


		public GMSetDungeonFloor(Dictionary<Object, Object> parameters)
			: base(parameters)
		{

		}

		/// <summary>
		/// フロア深さ
		/// </summary>
		[UnityHashAttribute(Code = (byte)240)]
		public short FloorDepth
		{
			get;
			set;
		}

		/// <summary>
		/// イベントタイプ
		/// </summary>
		[UnityHashAttribute(Code = (byte)164)]
		public byte TargetType
		{
			get;
			set;
		}


		public override byte Code
		{
			get { return (byte)GmOperationCode.SetDungeonFloor; }
		}

		public override bool SetValue(Dictionary<object, object> parameters)
		{ 
			try
			{ 
				// Unboxing needs the exact stored type: a boxed int under key 240 throws here
				// rather than converting, and the catch then reports failure.
				FloorDepth = (short)parameters[(byte)240];
				TargetType = (byte)parameters[(byte)164];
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
			data.Add((byte)240, this.FloorDepth);
			data.Add((byte)164, this.TargetType);
			return data;
		}
	}
}
