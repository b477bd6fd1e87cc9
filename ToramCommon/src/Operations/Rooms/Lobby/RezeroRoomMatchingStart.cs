/*
 * Defines the request that starts room matching, code 253 and sub code 106, which
 * RezeroRoomMatchingStartResponse answers. Like RezeroRoomLobbyBattleJoin, it may carry the avatar
 * position under key 47, the rotation under key 48 and emergency position data as a hash under key
 * 2. Each of these is optional in both directions.
 */
namespace Toram.Common.Operations.Rooms.Lobby
{
    using Garnorex.Photon.Packet;
    using System.Collections.Generic;
    using Toram.Common.Parameters;

    /// <summary>
    /// Toram.Common.Operations.Rooms.Lobby.RezeroRoomMatchingStart
    /// </summary>
    public class RezeroRoomMatchingStart : OperationRequestBase
    {
        /// <summary>
        /// Toram.Common.Operations.Rooms.Lobby.RezeroRoomMatchingStart
        /// </summary>
        public RezeroRoomMatchingStart() : base() { }
        /// <summary>
        /// Toram.Common.Operations.Rooms.Lobby.RezeroRoomMatchingStart
        /// </summary>
        public RezeroRoomMatchingStart(Dictionary<byte, object> parameters) : base(parameters) { }

        /// <summary>
        /// アバター位置
        /// </summary>
        public short[] Position { get; set; }
        /// <summary>
        /// アバター向き
        /// </summary>
        public short Rotation { get; set; }

        public EmergencyPositionData EmergencyPositionData { get; set; }
        /// <summary>
        /// Toram.Common.Operations.Rooms.Lobby.RezeroRoomMatchingStart
        /// </summary>
        public override byte Code { get { return 253; } }
        /// <summary>
        /// Toram.Common.Operations.Rooms.Lobby.RezeroRoomMatchingStart
        /// </summary>
        public override byte SubCode { get { return 106; } }

        /// <summary>
        /// Toram.Common.Operations.Rooms.Lobby.RezeroRoomMatchingStart
        /// </summary>
        public override bool SetValue(Dictionary<byte, object> parameters)
        {
            try
            {
                if (parameters.ContainsKey(47)) { this.Position = (short[])parameters[47]; }
                if (parameters.ContainsKey(48)) { this.Rotation = (short)parameters[48]; }
                // EmergencyPositionData is rebuilt from a Dictionary<object, object>, and any
                // other type under key 2 throws and marks the request invalid. By then, Position
                // and Rotation are already set if they were present.
                if (parameters.ContainsKey(2)) { this.EmergencyPositionData = new EmergencyPositionData((Dictionary<object, object>)parameters[2]); }
                return true;
            }
            catch
            {
                return this.IsValid = false;
            }
        }
        /// <summary>
        /// リクエストクラスに変換
        /// </summary>
        public override Dictionary<byte, object> GetPacket()
        {
            var ret = base.GetPacket();
            // Position is sent as the array object itself, and each check below skips a null or
            // zero value. For example, with Position set, Rotation 0 and no emergency data, the
            // packet holds only key 47 beyond the base entries.
            if (this.Position != null) { ret.Add(47, this.Position); }
            if (this.Rotation != 0) { ret.Add(48, this.Rotation);}
            if (this.EmergencyPositionData != null) { ret.Add(2, this.EmergencyPositionData.GetValue()); }

            return ret;
        }
    }
}
