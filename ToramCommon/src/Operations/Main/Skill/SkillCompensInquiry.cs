/*
 * Defines the request and response pair for the skill compensation inquiry. Both use operation
 * code 196 with sub-code SkillOperationCode.SkillCompensInquiry, the same code the other skill
 * operations use. The request has no fields: it reads nothing and sends an empty dictionary. The
 * response has two bytes, Type and Value, which it reads from and writes to fixed parameter keys.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Garnorex.Photon.UnityHash;
using Toram.Common.Items;
using Toram.Common.Parameters;

using Toram.Common.Operations;

namespace Toram.Common.Operations.Main.Skill
{
    public class SkillCompensInquiry : OperationRequestBase
    {
        public SkillCompensInquiry()
        {
        }

        public SkillCompensInquiry(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }


        public override byte Code
        {
            get { return 196; }
        }

        public override byte SubCode
        {
            get { return (byte)SkillOperationCode.SkillCompensInquiry; }
        }

        /// <summary>
        /// There is nothing to parse, so this returns true for any input, including an empty
        /// dictionary.
        /// </summary>
        public override bool SetValue(Dictionary<byte, object> parameters)
        {
            try
            {

                return true;
            }
            catch
            {
                return (IsValid = false);
            }
        }

        public override Dictionary<byte, object> GetPacket()
        {
            // Builds a fresh dictionary instead of starting from base.GetPacket() as the other
            // skill requests do, so the packet has no entries at all.
            return new Dictionary<byte, object>();
        }
    }

    public class SkillCompensInquiryResponse : OperationResponseBase
    {
        public SkillCompensInquiryResponse() : base()
        {
        }

        public SkillCompensInquiryResponse(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }

        // 変数【捜査タイプ】
		[PacketClass(Code = 245, IsOptional = true)]
		public byte Type { get; set; }

        // 変数【捜査値】
		[PacketClass(Code = 195)]
		public byte Value { get; set; }

        private void SetClass(Dictionary<byte, object> parameters)
        {
        }

        private void GetClass(Dictionary<byte, object> parameters)
        {
        }

        public override byte Code
        {
            get { return 196; }
        }

        public override byte SubCode
        {
            get { return (byte)SkillOperationCode.SkillCompensInquiry; }
        }

        public override bool SetValue(Dictionary<byte, object> parameters)
        {
            try
            {
				// Both keys are read through the indexer and unboxed straight to byte. A missing
				// key, or a value boxed as another type (an int 3, say), throws and is caught
				// below, which marks the response invalid.
				Type = (byte)parameters[(byte)245];
				Value = (byte)parameters[(byte)195];
				SetClass(parameters);

                return true;
            }
            catch
            {
                return (IsValid = false);
            }
        }

        public override Dictionary<byte, object> GetPacket()
        {
            Dictionary<byte, object> parameters = new Dictionary<byte, object>();

				// Both fields are always written, even when they are zero.
				parameters.Add((byte)245, Type);
				parameters.Add((byte)195, Value);
			GetClass(parameters);

            return parameters;
        }
    }
}
