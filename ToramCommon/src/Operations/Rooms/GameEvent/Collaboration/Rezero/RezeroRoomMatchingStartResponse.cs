/*
 * Answers the matching-start request, RezeroRoomMatchingStart, which shares code 253 and sub code
 * 106. It reports whether a match was found, plus the lobby setting and member list. The three
 * values travel under keys 141, 187 and 95, and all are required. Setting and Members go as byte
 * arrays made by their binary helpers, and come back through the RoomLobbySetting constructor and
 * BinaryBase.GetArray.
 */
namespace Toram.Common.Operations.Rooms.GameEvent.Collaboration.Rezero
{
    using Garnorex.Photon.Binary;
    using Garnorex.Photon.Packet;
    using System.Collections.Generic;
    using Toram.Common.Operations;
    using Toram.Common.Parameters;
    using Toram.Common.Rooms;

    /// <summary>
    /// Toram.Common.Operations.Rooms.GameEvent.Collaboration.Rezero.RezeroRoomMatchingStartResponse
    /// </summary>
    public class RezeroRoomMatchingStartResponse : OperationResponseBase
    {
        /// <summary>
        /// Toram.Common.Operations.Rooms.GameEvent.Collaboration.Rezero.RezeroRoomMatchingStartResponse
        /// </summary>
        public RezeroRoomMatchingStartResponse() : base() { }
        /// <summary>
        /// Toram.Common.Operations.Rooms.GameEvent.Collaboration.Rezero.RezeroRoomMatchingStartResponse
        /// </summary>
        public RezeroRoomMatchingStartResponse(Dictionary<byte, object> parameters) : base(parameters) { }

        /// <summary>
        /// Toram.Common.Operations.Rooms.GameEvent.Collaboration.Rezero.RezeroRoomMatchingStartResponse
        /// </summary>
        [PacketParameter(Code = 141)]
        public bool IsMatched { get; set; }

        /// <summary>
        /// Toram.Common.Operations.Rooms.GameEvent.Collaboration.Rezero.RezeroRoomMatchingStartResponse
        /// </summary>
        [PacketParameter(Code = 187)]
        public RoomLobbySetting Setting { get; set; }

        /// <summary>
        /// Toram.Common.Operations.Rooms.GameEvent.Collaboration.Rezero.RezeroRoomMatchingStartResponse
        /// </summary>
        [PacketParameter(Code = 95)]
        public RoomMemberData[] Members { get; set; }

        /// <summary>
        /// Toram.Common.Operations.Rooms.GameEvent.Collaboration.Rezero.RezeroRoomMatchingStartResponse
        /// </summary>
        public override byte Code { get { return 253; } }
        /// <summary>
        /// Toram.Common.Operations.Rooms.GameEvent.Collaboration.Rezero.RezeroRoomMatchingStartResponse
        /// </summary>
        public override byte SubCode { get { return 106; } }

        /// <summary>
        /// Toram.Common.Operations.Rooms.GameEvent.Collaboration.Rezero.RezeroRoomMatchingStartResponse
        /// </summary>
        public override bool SetValue(Dictionary<byte, object> parameters)
        {
            try
            {
                // Read order matters on failure. If key 187 or 95 is bad, IsMatched has already
                // been set while Setting or Members may still hold old values, and the response is
                // marked invalid.
                this.IsMatched = (bool)parameters[141];
                this.Setting = new RoomLobbySetting((byte[])parameters[187]);
                this.Members = BinaryBase.GetArray<RoomMemberData>((byte[])parameters[95]);
                return true;
            }
            catch
            {
                // Assigning false to IsValid also supplies the return value.
                return this.IsValid = false;
            }
        }
        /// <summary>
        /// リクエストクラスに変換
        /// </summary>
        public override Dictionary<byte, object> GetPacket()
        {
            var ret = base.GetPacket();
            ret.Add(141, this.IsMatched);
            // Setting must be non-null here because GetBinary is called on it directly. IsMatched
            // false is still sent, since none of these keys is optional.
            ret.Add(187, this.Setting.GetBinary());
            // Members is handed to BinaryBase.GetBinary, the counterpart of the GetArray call that
            // reads key 95 back.
            ret.Add(95, BinaryBase.GetBinary(this.Members));
            return ret;
        }
    }
}
