/*
 * Defines a request with code 253 and sub code 105, the same pair that CheckRezeroRoomResponse
 * answers with, and it carries no fields of its own. SetValue reads nothing and always returns
 * true, and GetPacket sends only what the base class builds.
 */
namespace Toram.Common.Operations.Rooms.GameEvent.Collaboration.Rezero
{
    using System.Collections.Generic;
    using Toram.Common.Operations;
    using Toram.Common.Parameters;

    /// <summary>
    /// Toram.Common.Operations.Rooms.GameEvent.Collaboration.Rezero.CheckRezeroRoom
    /// </summary>
    public class CheckRezeroRoom : OperationRequestBase
    {
        /// <summary>
        /// Toram.Common.Operations.Rooms.GameEvent.Collaboration.Rezero.CheckRezeroRoom
        /// </summary>
        public CheckRezeroRoom() : base() { }
        /// <summary>
        /// Toram.Common.Operations.Rooms.GameEvent.Collaboration.Rezero.CheckRezeroRoom
        /// </summary>
        public CheckRezeroRoom(Dictionary<byte, object> parameters) : base(parameters) { }

        /// <summary>
        /// Toram.Common.Operations.Rooms.GameEvent.Collaboration.Rezero.CheckRezeroRoom
        /// </summary>
        public override byte Code { get { return 253; } }
        /// <summary>
        /// Toram.Common.Operations.Rooms.GameEvent.Collaboration.Rezero.CheckRezeroRoom
        /// </summary>
        public override byte SubCode { get { return 105; } }

        /// <summary>
        /// Toram.Common.Operations.Rooms.GameEvent.Collaboration.Rezero.CheckRezeroRoom
        /// </summary>
        public override bool SetValue(Dictionary<byte, object> parameters)
        {
            // No key is read, so any dictionary, even an empty one, is accepted, and IsValid is
            // left untouched by this method.
            try
            {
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
            // No entry is added on top of the base class's dictionary.
            return base.GetPacket();
        }
    }
}
