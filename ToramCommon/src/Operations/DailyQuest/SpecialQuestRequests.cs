/*
 * Special quest requests built the same way as the daily quest ones, with
 * OperationCode.SpecialQuest as Code and SubCode from SpecialQuestOperationCode. Its numbers
 * (GetList 1, GetRecord 2, CheckReward 3) match DailyQuestOperationCode, so only Code tells the
 * two families apart. SetValue reads each key by unboxing, and a missing key or mistyped value
 * ends in IsValid false and a false return.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;

namespace Toram.Common.Operations.DailyQuest {
	public enum SpecialQuestOperationCode : int {
		Nil = 0,
		GetList,
		GetRecord,
		CheckReward
	}

	public class GetSpecialQuestList : OperationRequestBase {
		public override byte Code {
			get { return OperationCode.SpecialQuest; }
		}

		public override byte SubCode {
			get { return (byte)SpecialQuestOperationCode.GetList; }
		}

		[PacketParameter(Code = 0x01)]
		public int AvatarUuid { get; set; }

		public GetSpecialQuestList()
		{}

		public GetSpecialQuestList(Dictionary<byte, object> parameters) : base(parameters)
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

	public class GetSpecialQuestRecord : OperationRequestBase {
		public override byte Code {
			get { return OperationCode.SpecialQuest; }
		}

		public override byte SubCode {
			get { return (byte)SpecialQuestOperationCode.GetRecord; }
		}

		[PacketParameter(Code = 0x01)]
		public int AvatarUuid { get; set; }

		public GetSpecialQuestRecord()
		{}

		public GetSpecialQuestRecord(Dictionary<byte, object> parameters) : base(parameters)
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

	public class SpecialQuestCheckReward : OperationRequestBase {
		public override byte Code {
			get { return OperationCode.SpecialQuest; }
		}

		public override byte SubCode {
			get { return (byte)SpecialQuestOperationCode.CheckReward; }
		}

		[PacketParameter(Code = 0x01)]
		public int AvatarUuid { get; set; }

		/// <summary>
		/// SetValue unboxes this as long, so a sender that boxes an int under key 8 fails the cast:
		/// an int 5 there makes the request invalid, while a long 5 reads fine.
		/// </summary>
		[PacketParameter(Code = 8)]
		public long SpecialQuestId { get; set; }

		public SpecialQuestCheckReward()
		{}

		public SpecialQuestCheckReward(Dictionary<byte, object> parameters) : base(parameters)
		{}

		/// <summary>
		/// AvatarUuid is assigned before key 8 is read, so it keeps its new value even when
		/// SpecialQuestId fails.
		/// </summary>
		public override bool SetValue(Dictionary<byte, object> parameters) {
			try {
				this.AvatarUuid = (int)parameters[(byte)0x01];
				this.SpecialQuestId = (long)parameters[(byte)8];
				return true;
			}
			catch {
				return IsValid = false;
			}
		}

		/// <summary>
		/// The value is stored boxed as long, which is the type SetValue expects back.
		/// </summary>
		public override Dictionary<byte, object> GetPacket() {
			var source = base.GetPacket();
			source.Add((byte)0x01, this.AvatarUuid);
			source.Add((byte)8, this.SpecialQuestId);
			return source;
		}
	}
}
