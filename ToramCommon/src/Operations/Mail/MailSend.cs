/*
 * Defines the Mail Send (sub-code 1) request and its response. The request packs the recipient,
 * the mail type, an optional title and body, and an optional item id and count into a byte-keyed
 * dictionary. SetValue reads each of those six keys back, so a packet built by GetPacket
 * round-trips. The response carries an inventory list, which it serializes to a byte array through
 * BinaryBase and converts back to ItemData on read.
 */
using System.Collections.Generic;
using Garnorex.Photon.Binary;
using Garnorex.Photon.Packet;
using Toram.Common.Communication;
using Toram.Common.Items;
using Garnorex.Photon.UnityHash;
using Toram.Common.Crystals;

namespace Toram.Common.Operations.Mail {
	public class MailSend : OperationRequestBase {
		[UnityHash(Code = (byte)ParameterKeyCode.ToAvatarUuid)]
		public int ToAvatarUuid { get; set; }

		[UnityHash(Code = (byte)MailKeyCode.MailType)]
		public byte MailType { get; set; }

		[UnityHash(Code = (byte)MailKeyCode.Title, IsOptional = true)]
		public string TitleText { get; set; }

		[UnityHash(Code = (byte)MailKeyCode.Body, IsOptional = true)]
		public string BodyText { get; set; }

		[UnityHash(Code = (byte)MailKeyCode.ItemUuid, IsOptional = true)]
		public int ItemUuid { get; set; }

		[UnityHash(Code = (byte)ParameterKeyCode.Item, IsOptional = true)]
		public short ItemNum { get; set; }

		[UnityHash(Code = (byte)CrystalKeyCode.Crystal)]
		public override byte SubCode {
			get { return (byte)MailOperationCode.Send; }
		}

		public override byte Code {
			get { return (byte) OperationCategoryCode.Mail; }
		}
	
		public MailSend()
		{}

		public MailSend(Dictionary<byte, object> parameters) : base(parameters)
		{}

		/// <summary>
		/// All six keys are written unconditionally, so a null title or body goes out as a null
		/// value and unset item fields go out as 0.
		/// </summary>
		public override Dictionary<byte, object> GetPacket() {
			var source = base.GetPacket();
			source.Add((byte)ParameterKeyCode.ToAvatarUuid, this.ToAvatarUuid);
			source.Add((byte)MailKeyCode.MailType, this.MailType);
			source.Add((byte)MailKeyCode.Title, this.TitleText);
			source.Add((byte)MailKeyCode.Body, this.BodyText);
			source.Add((byte)MailKeyCode.ItemUuid, this.ItemUuid);
			source.Add((byte)ParameterKeyCode.Item, this.ItemNum);
			return source;
		}

		/// <summary>
		/// Unlike the other mail requests, no key here is checked with ContainsKey. A packet
		/// missing any of the six entries makes the indexer throw, and the method then returns
		/// false with IsValid cleared.
		/// </summary>
		public override bool SetValue(Dictionary<byte, object> parameters) {
			try {
				this.ToAvatarUuid = (int)parameters[(byte)ParameterKeyCode.ToAvatarUuid];
				this.MailType = (byte)parameters[(byte)MailKeyCode.MailType];
				this.TitleText = (string)parameters[(byte)MailKeyCode.Title];
				this.BodyText = (string)parameters[(byte)MailKeyCode.Body];
				this.ItemUuid = (int)parameters[(byte)MailKeyCode.ItemUuid];
				this.ItemNum = (short)parameters[(byte)ParameterKeyCode.Item];
				return true;
			}
			catch {
				return IsValid = false;
			}
		}
	}

	public class MailSendResponse : OperationResponseBase {
		public override byte Code {
			get { return (byte) OperationCategoryCode.Mail; }
		}

		public override byte SubCode {
			get { return (byte)MailOperationCode.Send; }
		}

		[PacketParameter(Code = (byte)ParameterKeyCode.Inventory)]
		public ItemData[] ItemList { get; set; }
	
		public MailSendResponse()
		{}

		public MailSendResponse(Dictionary<byte, object> parameters) : base(parameters)
		{}

		/// <summary>
		/// Inventory is optional. When it is present, a value that is not a byte[] fails the cast,
		/// and the catch returns false and clears IsValid.
		/// </summary>
		public override bool SetValue(Dictionary<byte, object> parameters) {
			try {
				if (parameters.ContainsKey((byte)ParameterKeyCode.Inventory)) {
					this.ItemList = BinaryBase.GetArray<ItemData>((byte [])parameters[(byte)ParameterKeyCode.Inventory]);
				}
				return true;
			}
			catch {
				return IsValid = false;
			}
		}

		/// <summary>
		/// The list is sent as the byte array from BinaryBase.GetBinary, the form SetValue casts
		/// back before decoding.
		/// </summary>
		public override Dictionary<byte, object> GetPacket() {
			var source = base.GetPacket();
			if (this.ItemList != null) {
				source.Add((byte)ParameterKeyCode.Inventory, BinaryBase.GetBinary(this.ItemList));
			}
			return source;
		}
	}
}
