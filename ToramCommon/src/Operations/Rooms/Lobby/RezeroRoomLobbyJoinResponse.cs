/*
 * Answers the lobby join request (code 253, sub code 9) with a lobby setting and a member list,
 * each optional. Setting goes under key 2 and Members under key 5, as byte arrays built by their
 * binary helpers. SetValue rebuilds them with the RoomLobbySetting constructor and
 * BinaryBase.GetArray.
 */
namespace Toram.Common.Operations.Rooms.Lobby
{
    using Garnorex.Photon.Binary;
    using System.Collections.Generic;
    using Toram.Common.Operations;
    using Toram.Common.Parameters;
    using Toram.Common.Rooms;

    /// <summary>
    /// Toram.Common.Operations.Rooms.Lobby.RezeroRoomLobbyJoinResponse
    /// </summary>
    public class RezeroRoomLobbyJoinResponse : OperationResponseBase
    {
        /// <summary>
        /// Toram.Common.Operations.Rooms.Lobby.RezeroRoomLobbyJoinResponse
        /// </summary>
        public RezeroRoomLobbyJoinResponse() : base() { }
        /// <summary>
        /// Toram.Common.Operations.Rooms.Lobby.RezeroRoomLobbyJoinResponse
        /// </summary>
        public RezeroRoomLobbyJoinResponse(Dictionary<byte, object> parameters) : base(parameters) { }

        public RoomLobbySetting Setting { get; set; }

        public RoomMemberData[] Members { get; set; }
        /// <summary>
        /// Toram.Common.Operations.Rooms.Lobby.RezeroRoomLobbyJoinResponse
        /// </summary>
        public override byte Code { get { return 253; } }
        /// <summary>
        /// Toram.Common.Operations.Rooms.Lobby.RezeroRoomLobbyJoinResponse
        /// </summary>
        public override byte SubCode { get { return 9; } }

        /// <summary>
        /// Toram.Common.Operations.Rooms.Lobby.RezeroRoomLobbyJoinResponse
        /// </summary>
        public override bool SetValue(Dictionary<byte, object> parameters)
        {
            try
            {
                // Each value is read only when its key is present; otherwise the property keeps
                // its current value. A value of the wrong type throws and makes the response
                // invalid, and anything read before it stays in place.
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
            // Writing skips null properties, so reading that packet back leaves the same
            // properties null on a new object.
            if (this.Setting != null) { ret.Add(2, this.Setting.GetBinary()); }
            if (this.Members != null) { ret.Add(5, BinaryBase.GetBinary(this.Members)); }
            return ret;
        }
    }
}
