/*
 * Carries the game-end event under the same event code 152. It holds an end type and a script
 * return value and, when present, a point, a first-join point, a damage ranking, a total damage
 * and a battle time. The first two entries are always written and always required. The other five
 * are written only when non-zero or non-null, and read only when their key is there. SetValue
 * fills this class's properties first and only then hands the same dictionary to the base class,
 * whose result becomes the return value.
 */
namespace Toram.Common.Events.Room.GameEvent.Collaboration.Rezero
{
    using Garnorex.Photon.Packet;
    using System.Collections.Generic;
    using Toram.Common.Actions;
    using Toram.Common.Rooms;

    /// <summary>
    /// Toram.Common.Events.Room.GameEvent.Collaboration.Rezero.RezeroGameEndEvent
    /// </summary>
	public class RezeroGameEndEvent : EventSubBase
    {
        /// <summary>
        /// Toram.Common.Events.Room.GameEvent.Collaboration.Rezero.RezeroGameEndEvent
        /// </summary>
		public RezeroGameEndEvent() : base() { }
        /// <summary>
        /// Toram.Common.Events.Room.GameEvent.Collaboration.Rezero.RezeroGameEndEvent
        /// </summary>
		public RezeroGameEndEvent(Dictionary<byte, object> parameters) : base(parameters) { }


        /// <summary>
        /// ゲーム終了タイプ
        /// </summary>
        [PacketClass(Code = (byte)ParameterCode.Type)]
		public byte GameEndType { get; set; }

        /// <summary>
        /// スクリプトの戻り値　受け取ったら強制終了
        /// </summary>
        [PacketClass(Code = 195)]
		public short ScriptRetval { get; set; }



        /// <summary>
        /// 獲得ポイント
        /// </summary>
        [PacketClass(Code = 205, IsOptional = true)]
		public int Point { get; set; }

		/// <summary>
		/// 初参加時の獲得ポイント
		/// </summary>
		[PacketClass(Code = 199, IsOptional = true)]
		public int FirstJoinPoint { get; set; }
        /// <summary>
        /// ダメージランキング
        /// </summary>
        [PacketClass(Code = 213, IsOptional = true)]
        public Dictionary<string,int> DamageRankList { get; set; }
        /// <summary>
        /// 総ダメージ値
        /// </summary>
        [PacketClass(Code = 75, IsOptional = true)]
        public int TotalDamage { get; set; }
        /// <summary>
        /// 戦闘時間
        /// </summary>
        [PacketClass(Code = 172, IsOptional = true)]
        public int BattleTime { get; set; }

        /// <summary>
        /// Toram.Common.Events.Room.GameEvent.Collaboration.Rezero.RezeroGameEndEvent
        /// </summary>
        public override byte SubCode { get { return (byte)RezeroCollaborationEventSubCode.GameEnd; } }
		/// <summary>
		/// Toram.Common.Events.Room.GameEvent.Collaboration.Rezero.RezeroGameEndEvent
		/// </summary>
		public override byte Code { get { return 152; } }
        /// <summary>
        /// Toram.Common.Events.Room.GameEvent.Collaboration.Rezero.RezeroGameEndEvent
        /// </summary>
		public override Dictionary<byte, object> GetPacket()
        {
            var ret = base.GetPacket();
            ret.Add((byte)ParameterCode.Type, this.GameEndType);
            ret.Add(195, this.ScriptRetval);
            // A zero or null value is left out, and the reader then keeps its default, so a real
            // zero still survives the round trip. For example, Point 0 and TotalDamage 1500 give a
            // packet with only the Type, 195 and 75 keys, and the receiving event ends with Point
            // 0 and TotalDamage 1500.
            if (this.Point != 0) { ret.Add(205, this.Point); }
			if (this.FirstJoinPoint != 0) { ret.Add(199, this.FirstJoinPoint);}
            if (this.DamageRankList != null) { ret.Add(213, this.DamageRankList);}
            if (this.TotalDamage != 0) { ret.Add(75, this.TotalDamage);}
            if (this.BattleTime != 0) { ret.Add(172, this.BattleTime);}
			return ret;
		}
        /// <summary>
        /// Toram.Common.Events.Room.GameEvent.Collaboration.Rezero.RezeroGameEndEvent
        /// </summary>
        public override bool SetValue(Dictionary<byte, object> parameters)
		{
			try
            {
                // These two keys have no ContainsKey guard, so a packet without either one makes
                // SetValue return false before any optional value is read.
                this.GameEndType = (byte)parameters[(byte)ParameterCode.Type];
                this.ScriptRetval = (short)parameters[195];
                if (parameters.ContainsKey(205)) { this.Point = (int)parameters[205]; }
				if (parameters.ContainsKey(199)) { this.FirstJoinPoint = (int)parameters[199]; }
                // The cast keeps the sender's dictionary object itself, so later changes to that
                // dictionary are seen through DamageRankList.
                if (parameters.ContainsKey(213)) { this.DamageRankList = (Dictionary<string, int>)parameters[213]; }
                if (parameters.ContainsKey(75)) { this.TotalDamage = (int)parameters[75]; }
                if (parameters.ContainsKey(172)) { this.BattleTime = (int)parameters[172]; }
                // This is reached only when every read above succeeded, and an exception thrown by
                // the base call is caught below as well.
                return base.SetValue(parameters);
            }
			catch
			{
				// This marks the event invalid and returns false, and values already read stay
				// assigned.
				return this.IsValid = false;
			}
		}
	}
}
