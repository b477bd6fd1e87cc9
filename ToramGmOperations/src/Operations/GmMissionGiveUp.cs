/*
 * Represents a parameterless GM mission give-up request: GetValue returns a new empty dictionary
 * on each call and SetValue returns true without reading its argument, so null or empty input both
 * succeed.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
	/// <summary>
	/// ミッション放棄　GM
	/// </summary>
	public class GmMissionGiveUp : UnityHashBase
	{

		public GmMissionGiveUp()
		{
		}


		public GmMissionGiveUp(Dictionary<Object, Object> parameters)
			: base(parameters)
		{

		}


		public override byte Code
		{
			get { return (byte)GmOperationCode.MissionGiveUp; }
		}

		public override bool SetValue(Dictionary<object, object> parameters)
		{
			try
			{
				return true;
			}
			catch
			{
				return IsValid = false;
			}
		}
		public override Dictionary<object, object> GetValue()
		{
			return new Dictionary<object, object>();
		}
	}
}
