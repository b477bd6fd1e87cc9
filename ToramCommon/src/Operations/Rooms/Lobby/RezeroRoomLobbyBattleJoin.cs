/*
 * Defines the lobby's battle-join request, code 253 and sub code 12, which may carry the avatar's
 * position, its rotation and emergency position data. Each of the three is optional, under keys
 * 47, 48 and 2. GetPacket writes each one only when it is set, and SetValue reads each one only
 * when its key is present. RezeroRoomMatchingStart uses the same layout.
 */
namespace Toram.Common.Operations.Rooms.Lobby
{
    using System.Collections.Generic;
    using Toram.Common.Operations;
    using Toram.Common.Parameters;

    /// <summary>
    /// Toram.Common.Operations.Rooms.Lobby.RezeroRoomLobbyBattleJoin
    /// </summary>
    public class RezeroRoomLobbyBattleJoin : OperationRequestBase
    {
        /// <summary>
        /// Toram.Common.Operations.Rooms.Lobby.RezeroRoomLobbyBattleJoin
        /// </summary>
        public RezeroRoomLobbyBattleJoin() : base() { }
        /// <summary>
        /// Toram.Common.Operations.Rooms.Lobby.RezeroRoomLobbyBattleJoin
        /// </summary>
        public RezeroRoomLobbyBattleJoin(Dictionary<byte, object> parameters) : base(parameters) { }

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
        /// Toram.Common.Operations.Rooms.Lobby.RezeroRoomLobbyBattleJoin
        /// </summary>
        public override byte Code { get { return 253; } }
        /// <summary>
        /// Toram.Common.Operations.Rooms.Lobby.RezeroRoomLobbyBattleJoin
        /// </summary>
        public override byte SubCode { get { return 12; } }

        /// <summary>
        /// Toram.Common.Operations.Rooms.Lobby.RezeroRoomLobbyBattleJoin
        /// </summary>
        public override bool SetValue(Dictionary<byte, object> parameters)
        {
            try
            {
                // An absent key leaves the property at its current value. Position must arrive as
                // a boxed short[] and Rotation as a boxed short; otherwise the cast throws and the
                // request is marked invalid.
                if (parameters.ContainsKey(47)) { this.Position = (short[])parameters[47]; }
                if (parameters.ContainsKey(48)) { this.Rotation = (short)parameters[48]; }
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
            if (this.Position != null) { ret.Add(47, this.Position); }
            // Rotation 0 is left out and is read back as the default 0, so a zero facing still
            // round-trips.
            if (this.Rotation != 0) { ret.Add(48, this.Rotation); }
            if (this.EmergencyPositionData != null) { ret.Add(2, this.EmergencyPositionData.GetValue()); }
            return ret;
        }
    }
}
