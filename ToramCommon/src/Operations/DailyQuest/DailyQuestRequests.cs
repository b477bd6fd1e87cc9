/*
 * Three daily quest requests that share OperationCode.DailyQuest as Code and differ by SubCode
 * from DailyQuestOperationCode: GetList is 1, GetRecord 2 and CheckReward 3. Each adds its
 * properties under fixed byte keys to the dictionary from the base GetPacket, and SetValue reads
 * them back by unboxing. A missing key or a value boxed as another type throws inside SetValue,
 * which catches it, sets IsValid to false and returns false; properties read before the failure
 * keep their new values.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;

namespace Toram.Common.Operations.DailyQuest {
	/// <summary>
	/// The values are cast to byte for SubCode, so they must stay within 0 to 255.
	/// </summary>
	public enum DailyQuestOperationCode : int {
		Nil = 0,
		GetList,
		GetRecord,
		CheckReward
	}

	public class GetDailyQuestList : OperationRequestBase {
		public override byte Code {
			get { return OperationCode.DailyQuest; }
		}

		public override byte SubCode {
			get { return (byte)DailyQuestOperationCode.GetList; }
		}

		[PacketParameter(Code = 0x01)]
		public int AvatarUuid { get; set; }

		public GetDailyQuestList()
		{}

		public GetDailyQuestList(Dictionary<byte, object> parameters) : base(parameters)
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

	public class GetDailyQuestRecord : OperationRequestBase {
		public override byte Code {
			get { return OperationCode.DailyQuest; }
		}

		public override byte SubCode {
			get { return (byte)DailyQuestOperationCode.GetRecord; }
		}

		[PacketParameter(Code = 0x01)]
		public int AvatarUuid { get; set; }

		public GetDailyQuestRecord()
		{}

		public GetDailyQuestRecord(Dictionary<byte, object> parameters) : base(parameters)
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

	public class DailyQuestCheckReward : OperationRequestBase {
		public override byte Code {
			get { return OperationCode.DailyQuest; }
		}

		public override byte SubCode {
			get { return (byte)DailyQuestOperationCode.CheckReward; }
		}

		[PacketParameter(Code = 0x01)]
		public int AvatarUuid { get; set; }

		[PacketParameter(Code = 7)]
		public int EventId { get; set; }

		public DailyQuestCheckReward()
		{}

		public DailyQuestCheckReward(Dictionary<byte, object> parameters) : base(parameters)
		{}

		/// <summary>
		/// AvatarUuid is assigned before EventId is read, so a packet lacking key 7 still updates
		/// AvatarUuid while the request is marked invalid.
		/// </summary>
		public override bool SetValue(Dictionary<byte, object> parameters) {
			try {
				this.AvatarUuid = (int)parameters[(byte)0x01];
				this.EventId = (int)parameters[(byte)7];
				return true;
			}
			catch {
				return IsValid = false;
			}
		}

		/// <summary>
		/// Dictionary.Add throws if the dictionary from the base GetPacket already holds key 1 or
		/// key 7.
		/// </summary>
		public override Dictionary<byte, object> GetPacket() {
			var source = base.GetPacket();
			source.Add((byte)0x01, this.AvatarUuid);
			source.Add((byte)7, this.EventId);
			return source;
		}
	}
}
