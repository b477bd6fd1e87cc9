/*
 * Mailbox fetch under the Mail category: the request carries a mailbox type byte and an int page,
 * and the response carries two int-to-int count maps and a list of MailData. Every response field
 * is optional: SetValue reads only the keys that are present, and GetPacket writes only the fields
 * that are set. The mail list travels as one byte array. BinaryBase.GetBinary builds an int count
 * followed by each item's bytes, and Compress wraps the result; reading runs
 * Compress.GetDecompressBinary and then BinaryBase.GetArray.
 */
using System.Collections.Generic;
using Garnorex.Photon.Binary;
using Garnorex.Photon.Packet;
using Toram.Common.Systems;
using Toram.Common.Communication;

namespace Toram.Common.Operations.Mail {
	public class GetMailbox : OperationRequestBase {
		public override byte Code {
			get { return (byte) OperationCategoryCode.Mail; }
		}

		public override byte SubCode {
			get { return (byte)MailOperationCode.Get; }
		}
		
		[PacketParameter(Code = (byte)MailKeyCode.MailBoxType)]
		public byte MailBoxType { get; set; }

		[PacketParameter(Code = (byte)ParameterKeyCode.Page)]
		public int Page { get; set; }

		public GetMailbox()
		{}

		public GetMailbox(Dictionary<byte, object> parameters) : base(parameters)
		{}

		/// <summary>
		/// Both keys are required; a missing one, or a MailBoxType not boxed as byte, ends in
		/// IsValid false.
		/// </summary>
		public override bool SetValue(Dictionary<byte, object> parameters) {
			try {
				this.MailBoxType = (byte)parameters[(byte)MailKeyCode.MailBoxType];
				this.Page = (int)parameters[(byte)ParameterKeyCode.Page];
				return true;
			}
			catch {
				return IsValid = false;
			}
		}

		public override Dictionary<byte, object> GetPacket() {
			var source = base.GetPacket();
			source.Add((byte)MailKeyCode.MailBoxType, this.MailBoxType);
			source.Add((byte)ParameterKeyCode.Page, this.Page);
			return source;
		}
	}

	public class GetMailboxResponse : OperationResponseBase {
		[PacketParameter(Code = (byte)ParameterKeyCode.MessageCount)]
		public Dictionary<int, int> MessageCount { get; set; }

		[PacketParameter(Code = (byte)ParameterKeyCode.DeliveryCount)]
		public Dictionary<int, int> DeliveryCount { get; set; }

		[PacketParameter(Code = (byte)ParameterKeyCode.Data)]
		public MailData[] MailList { get; set; }

		public override byte Code {
			get { return (byte) OperationCategoryCode.Mail; }
		}

		public override byte SubCode {
			get { return (byte)MailOperationCode.Get; }
		}
	
		public GetMailboxResponse()
		{}

		public GetMailboxResponse(Dictionary<byte, object> parameters) : base(parameters)
		{}
		
		
		
		/// <summary>
		/// GetArray parses items with isThrow true, so a truncated list throws into this catch and
		/// marks the response invalid; fields read before that stay set.
		/// </summary>
		public override bool SetValue(Dictionary<byte, object> parameters) {
			try {
				if (parameters.ContainsKey((byte)ParameterKeyCode.MessageCount)) {
					this.MessageCount = (Dictionary<int, int>)parameters[(byte)ParameterKeyCode.MessageCount];
				}
				if (parameters.ContainsKey((byte)ParameterKeyCode.DeliveryCount)) {
					this.DeliveryCount = (Dictionary<int, int>)parameters[(byte)ParameterKeyCode.DeliveryCount];
				}
				if (parameters.ContainsKey((byte)ParameterKeyCode.Data)) {
					var decomp = Compress.GetDecompressBinary((byte[])parameters[(byte)ParameterKeyCode.Data]);
					MailList = BinaryBase.GetArray<MailData>(decomp);
				}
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
			// An empty list is left out, so after a round trip it reads back as null, not as an
			// empty array. Three mails go out as the int count 00 00 00 03 before compression,
			// because MailData writes no bytes.
			if (this.MailList != null && this.MailList.Length != 0) {
				source.Add((byte)ParameterKeyCode.Data, Compress.GetCompressBinary(BinaryBase.GetBinary(MailList)));
			}
			return source;
		}
	}
}
