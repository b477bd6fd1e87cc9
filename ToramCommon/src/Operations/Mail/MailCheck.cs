/*
 * Defines the Mail Check (sub-code 3) request and response. The request has no fields of its own
 * and sends only what the base class provides. The response carries two optional int-to-int
 * tables, message counts and delivery counts. Its GetPacket writes them only when they are
 * non-null, and its SetValue reads them only when their keys are present.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Toram.Common.Communication;

namespace Toram.Common.Operations.Mail {
	public class MailCheck : OperationRequestBase {
		public override byte Code {
			get { return (byte) OperationCategoryCode.Mail; }
		}

		public override byte SubCode {
			get { return (byte) MailOperationCode.Check; }
		}
	
		public MailCheck()
		{}

		public MailCheck(Dictionary<byte, object> parameters) : base(parameters)
		{}
	}

	public class MailCheckResponse : OperationResponseBase {
		[PacketParameter(Code = (byte)ParameterKeyCode.MessageCount)]
		public Dictionary<int, int> MessageCount { get; set; }

		[PacketParameter(Code = (byte)ParameterKeyCode.DeliveryCount)]
		public Dictionary<int, int> DeliveryCount { get; set; }

		public override byte Code {
			get { return (byte) OperationCategoryCode.Mail; }
		}

		public override byte SubCode {
			get { return (byte)MailOperationCode.Check; }
		}
	
		public MailCheckResponse()
		{}

		public MailCheckResponse(Dictionary<byte, object> parameters) : base(parameters)
		{}

		/// <summary>
		/// Both keys are optional, so the only failure is a value not boxed as Dictionary&lt;int,
		/// int&gt;. That makes the method return false and clear IsValid.
		/// </summary>
		public override bool SetValue(Dictionary<byte, object> parameters) {
			try {
				if (parameters.ContainsKey((byte)ParameterKeyCode.MessageCount)) {
					this.MessageCount = (Dictionary<int, int>)parameters[(byte)ParameterKeyCode.MessageCount];
				}
				if (parameters.ContainsKey((byte)ParameterKeyCode.DeliveryCount)) {
					this.DeliveryCount = (Dictionary<int, int>)parameters[(byte)ParameterKeyCode.DeliveryCount];
				}
				return true;
			}
			catch {
				return IsValid = false;
			}
		}

		/// <summary>
		/// Output mirrors SetValue: a null table adds no key.
		/// </summary>
		public override Dictionary<byte, object> GetPacket() {
			var source = base.GetPacket();
			if (this.MessageCount != null) {
				source.Add((byte)ParameterKeyCode.MessageCount, this.MessageCount);
			}
			if (this.DeliveryCount != null) {
				source.Add((byte)ParameterKeyCode.DeliveryCount, this.DeliveryCount);
			}
			return source;
		}
	}
	
}
