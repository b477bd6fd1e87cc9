/*
 * Receiving a mail delivery under the Mail category: the request names the mail by a long
 * UniqueId, and the response repeats the mailbox fields of GetMailboxResponse plus optional reward
 * data. The reward travels as an object-keyed dictionary, which RewardResponseData is built from
 * and GetValue produces, and it is marked with PacketClass rather than PacketParameter. As in
 * GetMailboxResponse, absent keys leave fields untouched on read, and null or empty fields are
 * left out on write.
 */
using System.Collections.Generic;
using Garnorex.Photon.Binary;
using Garnorex.Photon.Packet;
using Toram.Common.Communication;
using Toram.Common.Systems;
using Toram.Common.Trophies;

namespace Toram.Common.Operations.Mail {
	public class MailReceiveDelivery : OperationRequestBase {
		public override byte Code {
			get { return (byte) OperationCategoryCode.Mail; }
		}

		public override byte SubCode {
			get { return (byte)MailOperationCode.Receive; }
		}

		[PacketParameter(Code = (byte)MailKeyCode.UniqueId)]
		public long UniqueId { get; set; }
	
		public MailReceiveDelivery()
		{}

		public MailReceiveDelivery(Dictionary<byte, object> parameters) : base(parameters)
		{}

		/// <summary>
		/// UniqueId must arrive boxed as long; an int under key 20 fails the unboxing and marks the
		/// request invalid.
		/// </summary>
		public override bool SetValue(Dictionary<byte, object> parameters) {
			try {
				this.UniqueId = (long)parameters[(byte)MailKeyCode.UniqueId];
				return true;
			}
			catch {
				return IsValid = false;
			}
		}

		public override Dictionary<byte, object> GetPacket() {
			var source = base.GetPacket();
			source.Add((byte)MailKeyCode.UniqueId, this.UniqueId);
			return source;
		}

	}

	public class MailReceiveDeliveryResponse : OperationResponseBase {
		public override byte Code {
			get { return (byte) OperationCategoryCode.Mail; }
		}

		public override byte SubCode {
			get { return (byte)MailOperationCode.Receive; }
		}

		[PacketParameter(Code = (byte)ParameterKeyCode.MessageCount)]
		public Dictionary<int, int> MessageCount { get; set; }

		[PacketParameter(Code = (byte)ParameterKeyCode.DeliveryCount)]
		public Dictionary<int, int> DeliveryCount { get; set; }

		[PacketParameter(Code = (byte)ParameterKeyCode.Data)]
		public MailData[] MailList { get; set; }

		[PacketClass(Code = (byte)ParameterKeyCode.RewardData)]
		public RewardResponseData RewardData { get; set; }
	
		public MailReceiveDeliveryResponse()
		{}

		public MailReceiveDeliveryResponse(Dictionary<byte, object> parameters) : base(parameters)
		{}
		
		/// <summary>
		/// Keys are read in order, so if the reward dictionary fails to cast, the counts and mail
		/// list already read stay set even though IsValid is false.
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
				if (parameters.ContainsKey((byte)ParameterKeyCode.RewardData)) {
					RewardData = new RewardResponseData((Dictionary<object, object>)parameters[(byte)ParameterKeyCode.RewardData]);
				}
				return true;
			}
			catch {
				return IsValid = false;
			}
		}

		/// <summary>
		/// These keys are added on top of those from the base GetPacket; a clash makes
		/// Dictionary.Add throw.
		/// </summary>
		public override Dictionary<byte, object> GetPacket() {
			var source = base.GetPacket();
			if (this.MessageCount != null) {
				source.Add((byte)ParameterKeyCode.MessageCount, this.MessageCount);
			}
			if (this.DeliveryCount != null) {
				source.Add((byte)ParameterKeyCode.DeliveryCount, this.DeliveryCount);
			}
			// An empty MailList is omitted and comes back as null.
			if (this.MailList != null && this.MailList.Length != 0) {
				source.Add((byte)ParameterKeyCode.Data, Compress.GetCompressBinary(BinaryBase.GetBinary(MailList)));
			}
			// Casting to object makes this a plain reference check that ignores any equality
			// operator the reward type may define.
			if ((object)RewardData != null) {
				source.Add((byte)ParameterKeyCode.RewardData, RewardData.GetValue());
			}
			return source;
		}
	}
}
