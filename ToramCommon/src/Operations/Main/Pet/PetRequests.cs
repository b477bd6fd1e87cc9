/*
 * Four pet requests under OperationCode.Pet, with SubCode from PetOperationCode: GetList 1, Remove
 * 2, Change 3 and ChangeFlag 4. They share key 0x01 for AvatarUuid and key 200 for PetIndex, and
 * add key 9 for Use or key 15 for Flag. SetValue unboxes each key to the exact type GetPacket
 * stores, so a missing key or another boxed type ends in IsValid false and a false return, with
 * earlier properties already overwritten.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;

namespace Toram.Common.Operations.Main.Pet {
	public enum PetOperationCode : int {
		Nil = 0,
		GetList,
		Remove,
		Change,
		ChangeFlag
	}

	/// <summary>
	/// These are byte values for ChangePetFlag.Flag; New, valued 1, is the only one defined, though
	/// Flag accepts any byte.
	/// </summary>
	public enum PetFlagEnum : byte {
		New = 1
	}

	public class PetGetList : OperationRequestBase {
		public override byte Code {
			get { return OperationCode.Pet; }
		}

		public override byte SubCode {
			get { return (byte)PetOperationCode.GetList; }
		}

		[PacketParameter(Code = 0x01)]
		public int AvatarUuid { get; set; }

		public PetGetList()
		{}

		public PetGetList(Dictionary<byte, object> parameters) : base(parameters)
		{}

		public override bool SetValue(Dictionary<byte, object> parameters) {
			try {
				this.AvatarUuid = (int)parameters[(byte)0x01];
				return true;
			}
			catch {
				return IsValid = false;
			}
		}

		public override Dictionary<byte, object> GetPacket() {
			var source = base.GetPacket();
			source.Add((byte)0x01, this.AvatarUuid);
			return source;
		}
	}

	public class RemovePet : OperationRequestBase {
		public override byte Code {
			get { return OperationCode.Pet; }
		}

		public override byte SubCode {
			get { return (byte)PetOperationCode.Remove; }
		}

		[PacketParameter(Code = 0x01)]
		public int AvatarUuid { get; set; }

		[PacketParameter(Code = 200)]
		public int PetIndex { get; set; }

		public RemovePet()
		{}

		public RemovePet(Dictionary<byte, object> parameters) : base(parameters)
		{}

		/// <summary>
		/// PetIndex is read after AvatarUuid, so a packet with key 1 but no key 200 updates
		/// AvatarUuid and still fails.
		/// </summary>
		public override bool SetValue(Dictionary<byte, object> parameters) {
			try {
				this.AvatarUuid = (int)parameters[(byte)0x01];
				this.PetIndex = (int)parameters[(byte)200];
				return true;
			}
			catch {
				return IsValid = false;
			}
		}

		public override Dictionary<byte, object> GetPacket() {
			var source = base.GetPacket();
			source.Add((byte)0x01, this.AvatarUuid);
			source.Add((byte)200, this.PetIndex);
			return source;
		}
	}

	public class ChangePet : OperationRequestBase {
		public override byte Code {
			get { return OperationCode.Pet; }
		}

		public override byte SubCode {
			get { return (byte)PetOperationCode.Change; }
		}

		[PacketParameter(Code = 0x01)]
		public int AvatarUuid { get; set; }

		[PacketParameter(Code = 200)]
		public int PetIndex { get; set; }

		[PacketParameter(Code = 9)]
		public bool Use { get; set; }

		public ChangePet()
		{}

		public ChangePet(Dictionary<byte, object> parameters) : base(parameters)
		{}

		/// <summary>
		/// Use must be boxed as bool; a 0 or 1 sent as an int under key 9 fails the cast.
		/// </summary>
		public override bool SetValue(Dictionary<byte, object> parameters) {
			try {
				this.AvatarUuid = (int)parameters[(byte)0x01];
				this.PetIndex = (int)parameters[(byte)200];
				this.Use = (bool)parameters[(byte)9];
				return true;
			}
			catch {
				return IsValid = false;
			}
		}

		/// <summary>
		/// Use goes in boxed as bool, matching the cast in SetValue.
		/// </summary>
		public override Dictionary<byte, object> GetPacket() {
			var source = base.GetPacket();
			source.Add((byte)0x01, this.AvatarUuid);
			source.Add((byte)200, this.PetIndex);
			source.Add((byte)9, this.Use);
			return source;
		}
	}

	public class ChangePetFlag : OperationRequestBase {
		public override byte Code {
			get { return OperationCode.Pet; }
		}

		public override byte SubCode {
			get { return (byte)PetOperationCode.ChangeFlag; }
		}

		[PacketParameter(Code = 0x01)]
		public int AvatarUuid { get; set; }

		[PacketParameter(Code = 200)]
		public int PetIndex { get; set; }

		[PacketParameter(Code = 15)]
		public byte Flag { get; set; }

		public ChangePetFlag()
		{}

		public ChangePetFlag(Dictionary<byte, object> parameters) : base(parameters)
		{}

		/// <summary>
		/// Flag is unboxed as byte, so the value under key 15 must be stored as a byte, as
		/// GetPacket does.
		/// </summary>
		public override bool SetValue(Dictionary<byte, object> parameters) {
			try {
				this.AvatarUuid = (int)parameters[(byte)0x01];
				this.PetIndex = (int)parameters[(byte)200];
				this.Flag = (byte)parameters[(byte)15];
				return true;
			}
			catch {
				return IsValid = false;
			}
		}

		/// <summary>
		/// With PetIndex 3 and Flag New this adds keys 1, 200 and 15, holding AvatarUuid, 3 and the
		/// byte 1, to the base entries.
		/// </summary>
		public override Dictionary<byte, object> GetPacket() {
			var source = base.GetPacket();
			source.Add((byte)0x01, this.AvatarUuid);
			source.Add((byte)200, this.PetIndex);
			source.Add((byte)15, this.Flag);
			return source;
		}
	}
}
