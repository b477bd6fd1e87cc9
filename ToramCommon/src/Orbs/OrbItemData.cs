using System.IO;
using Garnorex.Photon.Binary;

namespace Toram.Common.Orbs
{
	/// <summary>
	/// Travels as bytes. It has no fields that its callers read or set, so it writes none.
	/// </summary>
	public class OrbItemData : BinaryBase
	{
		public OrbItemData() { }

		protected override bool SetValue(MemoryStream ms, bool isThrow)
		{
			return true;
		}

		protected override void GetBinary(MemoryStream ms, bool isThrow)
		{
		}
	}
}
