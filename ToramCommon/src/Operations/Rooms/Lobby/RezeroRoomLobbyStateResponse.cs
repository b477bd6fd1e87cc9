/*
 * Reports the lobby state, code 253 and sub code 6, as an optional lobby setting and member list.
 * The two travel as byte arrays under keys 2 and 5. GetPacket writes each only when non-null, and
 * SetValue reads each only when its key exists, so either may be absent from a valid packet.
 */
namespace Toram.Common.Operations.Rooms.Lobby
{
    using Garnorex.Photon.Binary;
    using System.Collections.Generic;
    using Toram.Common.Operations;
    using Toram.Common.Parameters;
    using Toram.Common.Rooms;

    /// <summary>
    /// Toram.Common.Operations.Rooms.Lobby.RezeroRoomLobbyStateResponse
    /// </summary>
    public class RezeroRoomLobbyStateResponse : OperationResponseBase
    {
        /// <summary>
        /// Toram.Common.Operations.Rooms.Lobby.RezeroRoomLobbyStateResponse
        /// </summary>
        public RezeroRoomLobbyStateResponse() : base() { }
        /// <summary>
        /// Toram.Common.Operations.Rooms.Lobby.RezeroRoomLobbyStateResponse
        /// </summary>
        public RezeroRoomLobbyStateResponse(Dictionary<byte, object> parameters) : base(parameters) { }

        public RoomLobbySetting Setting { get; set; }

        public RoomMemberData[] Members { get; set; }

        /// <summary>
        /// Toram.Common.Operations.Rooms.Lobby.RezeroRoomLobbyStateResponse
        /// </summary>
        public override byte Code { get { return 253; } }
        /// <summary>
        /// Toram.Common.Operations.Rooms.Lobby.RezeroRoomLobbyStateResponse
        /// </summary>
        public override byte SubCode { get { return 6; } }

        /// <summary>
        /// Toram.Common.Operations.Rooms.Lobby.RezeroRoomLobbyStateResponse
        /// </summary>
        public override bool SetValue(Dictionary<byte, object> parameters)
        {
            try
            {
                // Setting is read before Members, so if the key 5 value fails to convert, Setting
                // already holds the new value when IsValid is set to false.
                if (parameters.ContainsKey(2)) { this.Setting = new RoomLobbySetting((byte[])parameters[2]); }
                if (parameters.ContainsKey(5)) { this.Members = BinaryBase.GetArray<RoomMemberData>((byte[])parameters[5]); }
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
            // Key 2 here holds a byte array, while the lobby requests use key 2 for a hash of
            // emergency position data, so what a key means depends on the class.
            if (this.Setting != null) { ret.Add(2, this.Setting.GetBinary()); }
            if (this.Members != null) { ret.Add(5, BinaryBase.GetBinary(this.Members)); }
            return ret;
        }
    }
}
