using System.IO;
using Garnorex.Photon.Binary;

namespace Toram.Common.Items
{
	/// <summary>
	/// Travels as bytes. It has no fields that its callers read or set, so it writes none.
	/// </summary>
	public class ItemData : BinaryBase
	{
		public ItemData() { }
		public ItemData(byte[] binary) : base(binary) { }

		protected override bool SetValue(MemoryStream ms, bool isThrow)
		{
			return true;
		}

		protected override void GetBinary(MemoryStream ms, bool isThrow)
		{
		}
	}
}
