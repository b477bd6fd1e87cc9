/*
 * Defines the request and response pair for changing the state of mails, both tagged with the Mail
 * category code and the ChangeState sub-code (5). Each class turns its properties into a
 * byte-keyed parameter dictionary in GetPacket and reads them back in SetValue with the same keys,
 * so the two methods must be changed together. Mail ids are optional and are written only when
 * set. State is always written and is required on read.
 */
using System.Collections.Generic;
using Garnorex.Photon.Binary;
using Garnorex.Photon.Packet;
using Toram.Common.Communication;

namespace Toram.Common.Operations.Mail {
	public class MailChangeState : OperationRequestBase {
		public override byte Code {
			get { return (byte) OperationCategoryCode.Mail; }
		}

		public override byte SubCode {
			get { return (byte) MailOperationCode.ChangeState; }
		}

		/// <summary>
		/// Ids of the mails to change. It may be null, and then no UniqueId entry is sent.
		/// </summary>
		[PacketParameter(Code = (byte) MailKeyCode.UniqueId)]
		public long[] UniqueId { get; set; }

		[PacketParameter(Code = (byte) ParameterKeyCode.State)]
		public byte State { get; set; }
	

		public MailChangeState()
		{}

		public MailChangeState(Dictionary<byte, object> parameters) : base(parameters)
		{}

		/// <summary>
		/// Starts from the dictionary the base class builds. State is added even when it is 0.
		/// </summary>
		public override Dictionary<byte, object> GetPacket() {
			var source = base.GetPacket();
			if (this.UniqueId != null) {
				source.Add((byte)MailKeyCode.UniqueId, this.UniqueId);
			}
			source.Add((byte)ParameterKeyCode.State, this.State);
			return source;
		}

		/// <summary>
		/// A missing State key, or a value not boxed as exactly long[] or byte, throws inside the
		/// try. The catch turns that into false and clears IsValid; the assignment's value is what
		/// gets returned.
		/// </summary>
		public override bool SetValue(Dictionary<byte, object> parameters) {
			try {
				if (parameters.ContainsKey((byte)MailKeyCode.UniqueId)) {
					this.UniqueId = (long[])parameters[(byte)MailKeyCode.UniqueId];
				}
				this.State = (byte)parameters[(byte)ParameterKeyCode.State];
				return true;
			}
			catch {
				return IsValid = false;
			}
		}

	}

	/// <summary>
	/// Reply to a state change. It carries two int-to-int count tables plus the same UniqueId and
	/// State keys the request uses.
	/// </summary>
	public class MailChangeStateResponse : OperationResponseBase {
		public override byte Code {
			get { return (byte) OperationCategoryCode.Mail; }
		}

		public override byte SubCode {
			get { return (byte) MailOperationCode.ChangeState; }
		}

		[PacketParameter(Code = (byte) ParameterKeyCode.MessageCount)]
		public Dictionary<int, int> MessageCount { get; set; }

		[PacketParameter(Code = (byte) ParameterKeyCode.DeliveryCount)]
		public Dictionary<int, int> DeliveryCount { get; set; }

		[PacketParameter(Code = (byte) MailKeyCode.UniqueId)]
		public long[] MailId { get; set; }

		[PacketParameter(Code = (byte) ParameterKeyCode.State)]
		public byte State { get; set; }
	
		public MailChangeStateResponse()
		{}

		public MailChangeStateResponse(Dictionary<byte, object> parameters) : base(parameters)
		{}

		/// <summary>
		/// As in the request, only State is mandatory. The three optional properties keep their
		/// previous values, null on a new instance, when their keys are absent.
		/// </summary>
		public override bool SetValue(Dictionary<byte, object> parameters) {
			try {
				if (parameters.ContainsKey((byte)ParameterKeyCode.MessageCount)) {
					this.MessageCount = (Dictionary<int, int>)parameters[(byte)ParameterKeyCode.MessageCount];
				}
				if (parameters.ContainsKey((byte)ParameterKeyCode.DeliveryCount)) {
					this.DeliveryCount = (Dictionary<int, int>)parameters[(byte)ParameterKeyCode.DeliveryCount];
				}
				if (parameters.ContainsKey((byte)MailKeyCode.UniqueId)) {
					this.MailId = (long[])parameters[(byte)MailKeyCode.UniqueId];
				}
				this.State = (byte)parameters[(byte)ParameterKeyCode.State];
				return true;
			}
			catch {
				return IsValid = false;
			}
		}

		public override Dictionary<byte, object> GetPacket() {
			var source = base.GetPacket();
			if (this.MessageCount != null) {
				source.Add((byte)ParameterKeyCode.MessageCount, this.MessageCount);
			}
			if (this.DeliveryCount != null) {
				source.Add((byte)ParameterKeyCode.DeliveryCount, this.DeliveryCount);
			}
			if (this.MailId != null) {
				source.Add((byte)MailKeyCode.UniqueId, this.MailId);
			}
			source.Add((byte)ParameterKeyCode.State, this.State);
			return source;
		}
	}
}
