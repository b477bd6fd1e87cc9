/*
 * Answers a lobby join cancel (code 253, sub code 10) with an optional lobby setting and member
 * list. Both travel as byte arrays, Setting under key 2 and Members under key 5. Each is written
 * only when non-null and read only when its key is present. The join and state responses share
 * this exact layout and differ only in sub code.
 */
namespace Toram.Common.Operations.Rooms.Lobby
{
    using Garnorex.Photon.Binary;
    using System.Collections.Generic;
    using Toram.Common.Operations;
    using Toram.Common.Parameters;
    using Toram.Common.Rooms;

    /// <summary>
    /// Toram.Common.Operations.Rooms.Lobby.RezeroRoomLobbyJoinCancelResponse
    /// </summary>
    public class RezeroRoomLobbyJoinCancelResponse : OperationResponseBase
    {
        /// <summary>
        /// Toram.Common.Operations.Rooms.Lobby.RezeroRoomLobbyJoinCancelResponse
        /// </summary>
        public RezeroRoomLobbyJoinCancelResponse() : base() { }
        /// <summary>
        /// Toram.Common.Operations.Rooms.Lobby.RezeroRoomLobbyJoinCancelResponse
        /// </summary>
        public RezeroRoomLobbyJoinCancelResponse(Dictionary<byte, object> parameters) : base(parameters) { }

        public RoomLobbySetting Setting { get; set; }

        public RoomMemberData[] Members { get; set; }
        /// <summary>
        /// Toram.Common.Operations.Rooms.Lobby.RezeroRoomLobbyJoinCancelResponse
        /// </summary>
        public override byte Code { get { return 253; } }
        /// <summary>
        /// Toram.Common.Operations.Rooms.Lobby.RezeroRoomLobbyJoinCancelResponse
        /// </summary>
        public override byte SubCode { get { return 10; } }

        /// <summary>
        /// Toram.Common.Operations.Rooms.Lobby.RezeroRoomLobbyJoinCancelResponse
        /// </summary>
        public override bool SetValue(Dictionary<byte, object> parameters)
        {
            try
            {
                // A missing key leaves that property unchanged, which is null on a fresh object. A
                // present key whose value is not a byte array throws and marks the response
                // invalid.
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
            // A null property is simply omitted, so a response with neither property set carries
            // only the base class's entries.
            if (this.Setting != null) { ret.Add(2, this.Setting.GetBinary()); }
            if (this.Members != null) { ret.Add(5, BinaryBase.GetBinary(this.Members)); }
            return ret;
        }
    }
}
