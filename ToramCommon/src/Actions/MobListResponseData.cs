/*
 * Wraps an array of mob entries for a dictionary message: GetValue stores it under byte key 21,
 * the same value as Code and the attribute, and SetValue reads it back from that key.
 */
using Garnorex.Photon.UnityHash;
using System.Collections.Generic;
namespace Toram.Common.Actions
{
	public class MobListResponseData : UnityHashBase
	{
		[UnityHash(Code = 21)]
		public MobResponseData[] MobList
		{
			get;
			set;
		}

		public override byte Code
		{
			get
			{
				return 21;
			}
		}

		public MobListResponseData()
		{
		}

		public MobListResponseData(Dictionary<object, object> parameters) : base(parameters)
		{
		}

		public override Dictionary<object, object> GetValue()
		{
			return new Dictionary<object, object>
			{
				{
					(byte)21,
					GetUnityHash(MobList)
				}
			};
		}

		public override bool SetValue(Dictionary<object, object> parameters)
		{
			try
			{
				// A missing key 21 or a value that is not a dictionary throws here.
				MobList = GetArray<MobResponseData>((Dictionary<object, object>)parameters[(byte)21]);
				return true;
			}
			catch
			{
				// The assignment evaluates to false, so this marks the object invalid and returns
				// false.
				return base.IsValid = false;
			}
		}
	}
}
