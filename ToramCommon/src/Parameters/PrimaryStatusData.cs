using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Common.Parameters
{
	/// <summary>
	/// Travels as hash data. It has no fields that its callers read or set, so it writes none.
	/// </summary>
	public class PrimaryStatusData : UnityHashBase
	{
		public PrimaryStatusData() { }
		public PrimaryStatusData(Dictionary<object, object> parameters) : base(parameters) { }

		public override byte Code { get { return 69; } }

		public override bool SetValue(Dictionary<object, object> parameters)
		{
			return true;
		}

		public override Dictionary<object, object> GetValue()
		{
			return new Dictionary<object, object>();
		}
	}
}
