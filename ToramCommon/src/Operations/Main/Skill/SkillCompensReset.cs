/*
 * Declares the sub-codes that pick among the skill operations under code 196, and the
 * request/response pair for resetting a skill with a compensation amount. The request sends a
 * skill id and a byte amount, added to whatever base.GetPacket() supplies. The response may return
 * primary status, game status and the learned skill list. Each of these is optional: it is read
 * only when its key is present and written only when non-null, so a response parsed by SetValue
 * and sent again by GetPacket has the same keys.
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
    #region -- Enum -- [SkillOperationCode] --

    /// <summary>
    /// Each SubCode property casts one of these members to byte, so these numeric values are what
    /// the operations report; Nil (0) is used by none of them here.
    /// </summary>
    public enum SkillOperationCode : int
    {
        Nil = 0,
        FreeReset = 1,
        SkillCompensReset = 2,
        SkillCompensInquiry = 3,
    }

    #endregion

    public class SkillCompensReset : OperationRequestBase
    {
        public SkillCompensReset()
        {
        }

        public SkillCompensReset(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }

		// 変数【スキルID】
		[PacketParameter(Code = 90)]
		public short ResetSkillID { get; set; }

		// 変数【補填での増減値】
		[PacketParameter(Code = 253)]
		public byte CompensNum { get; set; }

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
            get { return (byte)SkillOperationCode.SkillCompensReset; }
        }

        public override bool SetValue(Dictionary<byte, object> parameters)
        {
            try
            {
				// Key 90 must hold a boxed short and key 253 a boxed byte. Any other type, or a
				// missing key, throws, and the catch marks the request invalid.
				ResetSkillID = (short)parameters[(byte)90];
				CompensNum = (byte)parameters[(byte)253];

                return true;
            }
            catch
            {
                return (IsValid = false);
            }
        }

        public override Dictionary<byte, object> GetPacket()
        {
            Dictionary<byte, object> parameters = base.GetPacket();

				// Dictionary.Add throws if base.GetPacket() has already put key 90 or 253 in the
				// dictionary.
				parameters.Add((byte)90, ResetSkillID);
				parameters.Add((byte)253, CompensNum);

            return parameters;
        }
    }

    public class SkillCompensResetResponse : OperationResponseBase
    {
        public SkillCompensResetResponse() : base()
        {
        }

        public SkillCompensResetResponse(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }

        // 変数【プライマリステータス】
		[UnityHash(Code = 69, IsOptional = true)]
		public PrimaryStatusData PrimaryStatus { get; set; }

        // 変数【ゲーム内ステータス】
		[UnityHash(Code = 70, IsOptional = true)]
		public GameStatusData GameStatus { get; set; }

        // 変数【習得スキルリスト】
		[UnityHash(Code = 102, IsOptional = true)]
		public Dictionary<short, byte> SkillList { get; set; }

        private void SetClass(Dictionary<byte, object> parameters)
        {
			// Each status is rebuilt from a nested Dictionary<object, object>. The int literal
			// passed to ContainsKey converts to the byte key type.
			if (parameters.ContainsKey(69) == true){ PrimaryStatus = new PrimaryStatusData((Dictionary<object, object>)parameters[(byte)69]); }
			if (parameters.ContainsKey(70) == true){ GameStatus = new GameStatusData((Dictionary<object, object>)parameters[(byte)70]); }
        }

        private void GetClass(Dictionary<byte, object> parameters)
        {
			if (PrimaryStatus != null) parameters.Add((byte)69, PrimaryStatus.GetValue());
			if (GameStatus != null) parameters.Add((byte)70, GameStatus.GetValue());
        }

        public override byte Code
        {
            get { return 196; }
        }

        public override byte SubCode
        {
            get { return (byte)SkillOperationCode.SkillCompensReset; }
        }

        public override bool SetValue(Dictionary<byte, object> parameters)
        {
            try
            {
                // SkillList is assigned before SetClass runs. If a status cast then fails, the
                // method returns false with SkillList already set.
                if (parameters.ContainsKey(102) == true) SkillList = (Dictionary<short, byte>)parameters[(byte)102];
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
            Dictionary<byte, object> parameters = base.GetPacket();

            // Null fields are left out rather than written as null, which matches the ContainsKey
            // checks in SetValue.
            if (SkillList != null) parameters.Add((byte)102, SkillList);
			GetClass(parameters);

            return parameters;
        }
    }
}
