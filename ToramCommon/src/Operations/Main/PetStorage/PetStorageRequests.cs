/*
 * Seven pet storage requests under OperationCode.PetStorage, one for each PetStorageOperationCode
 * value from GetList 1 to ItemFlagChange 7. Every request except PetStorageGetList carries
 * PetIndex under key 200 and adds its own keys; GetList declares none and leaves reading and
 * writing to OperationRequestBase. SetValue unboxes each key to the type GetPacket stores, and any
 * missing key or mistyped value is caught, sets IsValid to false and returns false. Only
 * PetStorageDiscardItem nests binary data, sending its list as one BinaryBase byte array.
 */
using System.Collections.Generic;
using Garnorex.Photon.Binary;
using Garnorex.Photon.Packet;

namespace Toram.Common.Operations.Main.PetStorage {
	/// <summary>
	/// The values are cast to byte for SubCode, so they must stay within 0 to 255; inserting a
	/// member before ItemFlagChange would renumber every later SubCode.
	/// </summary>
	public enum PetStorageOperationCode : int {
		Nil = 0,
		GetList,
		GetItems,
		TakeItem,
		PutItem,
		SortItem,
		DiscardItem,
		ItemFlagChange
	}

	public class PetStorageGetList : OperationRequestBase {
		public override byte Code {
			get { return OperationCode.PetStorage; }
		}

		public override byte SubCode {
			get { return (byte)PetStorageOperationCode.GetList; }
		}

		public PetStorageGetList()
		{}

		public PetStorageGetList(Dictionary<byte, object> parameters) : base(parameters)
		{}
	}

	public class PetStorageGetItems : OperationRequestBase {
		public override byte Code {
			get { return OperationCode.PetStorage; }
		}

		public override byte SubCode {
			get { return (byte)PetStorageOperationCode.GetItems; }
		}

		[PacketParameter(Code = 200)]
		public int PetIndex { get; set; }

		public PetStorageGetItems()
		{}

		public PetStorageGetItems(Dictionary<byte, object> parameters) : base(parameters)
		{}

		public override bool SetValue(Dictionary<byte, object> parameters) {
			try {
				this.PetIndex = (int)parameters[(byte)200];
				return true;
			}
			catch {
				return IsValid = false;
			}
		}

		public override Dictionary<byte, object> GetPacket() {
			var source = base.GetPacket();
			source.Add((byte)200, this.PetIndex);
			return source;
		}
	}

	/// <summary>
	/// TakeItem names the item by BagId (key 16), ItemId (key 0x5b, which is 91) and Location (key
	/// 210) as well as PetIndex, and all four keys are required.
	/// </summary>
	public class PetStorageTakeItem : OperationRequestBase {
		public override byte Code {
			get { return OperationCode.PetStorage; }
		}

		public override byte SubCode {
			get { return (byte)PetStorageOperationCode.TakeItem; }
		}

		[PacketParameter(Code = 200)]
		public int PetIndex { get; set; }

		[PacketParameter(Code = 16)]
		public byte BagId { get; set; }

		[PacketParameter(Code = 0x5b)]
		public int ItemId { get; set; }

		[PacketParameter(Code = 210)]
		public byte Location { get; set; }

		public PetStorageTakeItem()
		{}

		public PetStorageTakeItem(Dictionary<byte, object> parameters) : base(parameters)
		{}

		/// <summary>
		/// Keys 16 and 210 must arrive boxed as byte; an int there fails the unboxing even when the
		/// number fits.
		/// </summary>
		public override bool SetValue(Dictionary<byte, object> parameters) {
			try {
				this.PetIndex = (int)parameters[(byte)200];
				this.BagId = (byte)parameters[(byte)16];
				this.ItemId = (int)parameters[(byte)0x5b];
				this.Location = (byte)parameters[(byte)210];
				return true;
			}
			catch {
				return IsValid = false;
			}
		}

		public override Dictionary<byte, object> GetPacket() {
			var source = base.GetPacket();
			source.Add((byte)200, this.PetIndex);
			source.Add((byte)16, this.BagId);
			source.Add((byte)0x5b, this.ItemId);
			source.Add((byte)210, this.Location);
			return source;
		}
	}

	/// <summary>
	/// PutItem names the item by an int ItemUuid under key 25, not by the ItemId and Location pair
	/// that the other item requests use.
	/// </summary>
	public class PetStoragePutItem : OperationRequestBase {
		public override byte Code {
			get { return OperationCode.PetStorage; }
		}

		public override byte SubCode {
			get { return (byte)PetStorageOperationCode.PutItem; }
		}

		[PacketParameter(Code = 200)]
		public int PetIndex { get; set; }

		[PacketParameter(Code = 25)]
		public int ItemUuid { get; set; }

		public PetStoragePutItem()
		{}

		public PetStoragePutItem(Dictionary<byte, object> parameters) : base(parameters)
		{}

		public override bool SetValue(Dictionary<byte, object> parameters) {
			try {
				this.PetIndex = (int)parameters[(byte)200];
				this.ItemUuid = (int)parameters[(byte)25];
				return true;
			}
			catch {
				return IsValid = false;
			}
		}

		public override Dictionary<byte, object> GetPacket() {
			var source = base.GetPacket();
			source.Add((byte)200, this.PetIndex);
			source.Add((byte)25, this.ItemUuid);
			return source;
		}
	}

	public class PetStorageSortItem : OperationRequestBase {
		public override byte Code {
			get { return OperationCode.PetStorage; }
		}

		public override byte SubCode {
			get { return (byte)PetStorageOperationCode.SortItem; }
		}

		[PacketParameter(Code = 200)]
		public int PetIndex { get; set; }

		[PacketParameter(Code = 18)]
		public byte StorageBagId { get; set; }

		public PetStorageSortItem()
		{}

		public PetStorageSortItem(Dictionary<byte, object> parameters) : base(parameters)
		{}

		public override bool SetValue(Dictionary<byte, object> parameters) {
			try {
				this.PetIndex = (int)parameters[(byte)200];
				this.StorageBagId = (byte)parameters[(byte)18];
				return true;
			}
			catch {
				return IsValid = false;
			}
		}

		public override Dictionary<byte, object> GetPacket() {
			var source = base.GetPacket();
			source.Add((byte)200, this.PetIndex);
			source.Add((byte)18, this.StorageBagId);
			return source;
		}
	}

	public class PetStorageDiscardItem : OperationRequestBase {
		public override byte Code {
			get { return OperationCode.PetStorage; }
		}

		public override byte SubCode {
			get { return (byte)PetStorageOperationCode.DiscardItem; }
		}

		[PacketParameter(Code = 200)]
		public int PetIndex { get; set; }

		/// <summary>
		/// This travels under key 19 in the BinaryBase.GetBinary form, an int count then five bytes
		/// per PetStorageItemData, so two entries make 4 + 2 × 5 = 14 bytes.
		/// </summary>
		[PacketParameter(Code = 19)]
		public PetStorageItemData[] List { get; set; }

		public PetStorageDiscardItem()
		{}

		public PetStorageDiscardItem(Dictionary<byte, object> parameters) : base(parameters)
		{}

		/// <summary>
		/// GetArray reads items with isThrow true, so a byte array shorter than its count claims
		/// throws into the catch and marks the request invalid. A null under key 19 casts to a null
		/// byte[] and gives a null List.
		/// </summary>
		public override bool SetValue(Dictionary<byte, object> parameters) {
			try {
				this.PetIndex = (int)parameters[(byte)200];
				this.List = BinaryBase.GetArray<PetStorageItemData>((byte[])parameters[(byte)19]);
				return true;
			}
			catch {
				return IsValid = false;
			}
		}

		/// <summary>
		/// A null List makes GetBinary return null, which is stored under key 19 as a null value
		/// rather than left out.
		/// </summary>
		public override Dictionary<byte, object> GetPacket() {
			var source = base.GetPacket();
			source.Add((byte)200, this.PetIndex);
			source.Add((byte)19, BinaryBase.GetBinary(this.List));
			return source;
		}
	}

	/// <summary>
	/// ItemFlagChange addresses the item by Location and ItemId, with the same keys 210 and 0x5b as
	/// TakeItem, and sends the new ItemUserFlag byte under key 26.
	/// </summary>
	public class PetStorageItemFlagChange : OperationRequestBase {
		public override byte Code {
			get { return OperationCode.PetStorage; }
		}

		public override byte SubCode {
			get { return (byte)PetStorageOperationCode.ItemFlagChange; }
		}

		[PacketParameter(Code = 200)]
		public int PetIndex { get; set; }

		[PacketParameter(Code = 210)]
		public byte Location { get; set; }

		[PacketParameter(Code = 0x5b)]
		public int ItemId { get; set; }

		[PacketParameter(Code = 26)]
		public byte ItemUserFlag { get; set; }

		public PetStorageItemFlagChange()
		{}

		public PetStorageItemFlagChange(Dictionary<byte, object> parameters) : base(parameters)
		{}

		/// <summary>
		/// All four keys are required; Location and ItemUserFlag must be boxed as byte and ItemId
		/// as int.
		/// </summary>
		public override bool SetValue(Dictionary<byte, object> parameters) {
			try {
				this.PetIndex = (int)parameters[(byte)200];
				this.Location = (byte)parameters[(byte)210];
				this.ItemId = (int)parameters[(byte)0x5b];
				this.ItemUserFlag = (byte)parameters[(byte)26];
				return true;
			}
			catch {
				return IsValid = false;
			}
		}

		/// <summary>
		/// Entries are added after the base ones; Dictionary.Add throws if the base already used
		/// any of keys 200, 210, 0x5b or 26.
		/// </summary>
		public override Dictionary<byte, object> GetPacket() {
			var source = base.GetPacket();
			source.Add((byte)200, this.PetIndex);
			source.Add((byte)210, this.Location);
			source.Add((byte)0x5b, this.ItemId);
			source.Add((byte)26, this.ItemUserFlag);
			return source;
		}
	}
}
