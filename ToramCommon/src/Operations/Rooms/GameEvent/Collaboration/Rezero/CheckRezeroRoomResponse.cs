/*
 * Answers the room check request (code 253, sub code 105) with the lobby setting, the member list
 * and whether this is the player's first join. GetPacket turns the setting and the member array
 * into byte arrays under keys 187 and 95, and adds the flag under key 43. SetValue rebuilds all
 * three from those keys. All three keys are required, unlike the lobby responses, which treat
 * theirs as optional.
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
    /// Toram.Common.Operations.Rooms.GameEvent.Collaboration.Rezero.CheckRezeroRoomResponse
    /// </summary>
    public class CheckRezeroRoomResponse : OperationResponseBase
    {
        /// <summary>
        /// Toram.Common.Operations.Rooms.GameEvent.Collaboration.Rezero.CheckRezeroRoomResponse
        /// </summary>
        public CheckRezeroRoomResponse() : base() { }
        /// <summary>
        /// Toram.Common.Operations.Rooms.GameEvent.Collaboration.Rezero.CheckRezeroRoomResponse
        /// </summary>
        public CheckRezeroRoomResponse(Dictionary<byte, object> parameters) : base(parameters) { }

        /// <summary>
        /// Toram.Common.Operations.Rooms.GameEvent.Collaboration.Rezero.CheckRezeroRoomResponse
        /// </summary>
        [PacketParameter(Code = 187)]
        public RoomLobbySetting Setting { get; set; }

        /// <summary>
        /// Toram.Common.Operations.Rooms.GameEvent.Collaboration.Rezero.CheckRezeroRoomResponse
        /// </summary>
        [PacketParameter(Code = 95)]
        public RoomMemberData[] Members { get; set; }

        /// <summary>
        /// 初回参加かどうか
        /// </summary>
        [PacketParameter(Code = 43)]
        public bool IsFirstJoin { get; set; }

        /// <summary>
        /// Toram.Common.Operations.Rooms.GameEvent.Collaboration.Rezero.CheckRezeroRoomResponse
        /// </summary>
        public override byte Code { get { return 253; } }
        /// <summary>
        /// Toram.Common.Operations.Rooms.GameEvent.Collaboration.Rezero.CheckRezeroRoomResponse
        /// </summary>
        public override byte SubCode { get { return 105; } }

        /// <summary>
        /// Toram.Common.Operations.Rooms.GameEvent.Collaboration.Rezero.CheckRezeroRoomResponse
        /// </summary>
        public override bool SetValue(Dictionary<byte, object> parameters)
        {
            try
            {
                // Each key must be present and hold the cast type, or the whole response becomes
                // invalid. Setting stays assigned if only a later read fails.
                this.Setting = new RoomLobbySetting((byte[])parameters[187]);
                this.Members = BinaryBase.GetArray<RoomMemberData>((byte[])parameters[95]);
                this.IsFirstJoin = (bool)parameters[43];
                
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
            // Setting has no null check and must be set before GetPacket, or a
            // NullReferenceException is thrown.
            ret.Add(187, this.Setting.GetBinary());
            ret.Add(95, BinaryBase.GetBinary(this.Members));
            // The flag is sent as a plain bool, so SetValue's unboxing needs a boxed bool on the
            // receiving side.
            ret.Add(43, this.IsFirstJoin);
            
            return ret;
        }
    }
}
