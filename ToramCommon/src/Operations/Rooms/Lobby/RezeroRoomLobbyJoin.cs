/*
 * Defines the lobby join request, code 253 and sub code 9, which RezeroRoomLobbyJoinResponse
 * answers with the same pair. It has no fields: SetValue accepts any dictionary and always returns
 * true, and GetPacket adds nothing to the base class's packet.
 */
namespace Toram.Common.Operations.Rooms.Lobby
{
    using System.Collections.Generic;
    using Toram.Common.Operations;
    using Toram.Common.Parameters;

    /// <summary>
    /// Toram.Common.Operations.Rooms.Lobby.RezeroRoomLobbyJoin
    /// </summary>
    public class RezeroRoomLobbyJoin : OperationRequestBase
    {
        /// <summary>
        /// Toram.Common.Operations.Rooms.Lobby.RezeroRoomLobbyJoin
        /// </summary>
        public RezeroRoomLobbyJoin() : base() { }
        /// <summary>
        /// Toram.Common.Operations.Rooms.Lobby.RezeroRoomLobbyJoin
        /// </summary>
        public RezeroRoomLobbyJoin(Dictionary<byte, object> parameters) : base(parameters) { }

        /// <summary>
        /// Toram.Common.Operations.Rooms.Lobby.RezeroRoomLobbyJoin
        /// </summary>
        public override byte Code { get { return 253; } }
        /// <summary>
        /// Toram.Common.Operations.Rooms.Lobby.RezeroRoomLobbyJoin
        /// </summary>
        public override byte SubCode { get { return 9; } }

        /// <summary>
        /// Toram.Common.Operations.Rooms.Lobby.RezeroRoomLobbyJoin
        /// </summary>
        public override bool SetValue(Dictionary<byte, object> parameters)
        {
            try
            {
                // No key is read, so neither a missing entry nor an unexpected one makes this
                // request invalid, and IsValid is not touched here.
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
            return base.GetPacket();
        }
    }
}
