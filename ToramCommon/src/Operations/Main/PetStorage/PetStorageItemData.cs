/*
 * One pet storage entry as five big-endian bytes, the int Id then the Location byte: Id 258 with
 * Location 3 gives 00 00 01 02 03.
 */
using System.IO;
using Garnorex.Photon.Binary;

namespace Toram.Common.Operations.Main.PetStorage {
	public class PetStorageItemData : BinaryBase {
		public int Id { get; set; }

		public byte Location { get; set; }

		public PetStorageItemData()
		{}

		protected override bool SetValue(MemoryStream ms, bool isThrow) {
			this.Id = ReadInt(ms);
			this.Location = ReadByte(ms);
			return true;
		}

		protected override void GetBinary(MemoryStream ms, bool isThrow) {
			WriteInt(ms, this.Id);
			WriteByte(ms, this.Location);
		}
	}
}
