using System.Collections.Generic;
using Garnorex.Photon.Packet;

namespace Toram.Common
{
	/// <summary>
	/// Base of the messages that carry a SubCode beside their Code. The SubCode travels under a key
	/// of its own that no message writes, and SetValue accepts only a packet that holds this
	/// message's SubCode there.
	/// </summary>
	public abstract class SubCodePacketBase : PacketBase
	{
		private const byte SubCodeKey = 0xFE;

		public SubCodePacketBase() { }
		public SubCodePacketBase(Dictionary<byte, object> parameters) : base(parameters) { }

		public abstract byte SubCode { get; }

		public override bool SetValue(Dictionary<byte, object> parameters)
		{
			object subCode;
			if (parameters.TryGetValue(SubCodeKey, out subCode) && subCode is byte && (byte)subCode == SubCode)
			{
				return true;
			}
			return IsValid = false;
		}

		public override Dictionary<byte, object> GetPacket()
		{
			return new Dictionary<byte, object> { { SubCodeKey, SubCode } };
		}
	}
}
