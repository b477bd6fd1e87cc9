/*
 * Converts the event with code 115 between its properties and a byte-keyed parameter dictionary.
 * SetValue reads keys 1 and 215 as required and 199 as optional, and GetPacket writes those same
 * keys. SetClass and GetClass run last in each direction and have empty bodies.
 */
using System;
using System.Collections.Generic;

using Garnorex.Photon.Packet;

namespace Toram.Common.Events.MyHome {
    public class EnterMyHomeField : PacketBase {
        #region Constructors
        public EnterMyHomeField() { }

        public EnterMyHomeField(Dictionary<byte, object> parameters) : base(parameters) { }
        #endregion Constructors

        #region Properties
        public override byte Code => 115;

        [PacketParameter(Code = 1)]
        public int AvatarUuid { get; set; }

        [PacketParameter(Code = 215)]
        public byte Version { get; set; }

        [PacketParameter(Code = 199, IsOptional = true)]
        public byte[] Data { get; set; }
        #endregion Properties

        #region Methods
        private void SetClass(Dictionary<byte, object> parameters) { }

        private void GetClass(Dictionary<byte, object> dictionary) { }

        /// <summary>
        /// A missing required key or a value boxed as another type throws; the catch marks the
        /// packet invalid and returns false, keeping any properties already assigned.
        /// </summary>
        public override Boolean SetValue(Dictionary<byte, object> parameters) {
            try {
                AvatarUuid = (Int32)parameters[1];
                Version = (Byte)parameters[215];

                if (parameters.ContainsKey(199)) {
                    Data = (Byte[])parameters[199];
                }

                SetClass(parameters);

                return true;
            } catch {
                return base.IsValid = false;
            }
        }

        public override Dictionary<Byte, Object> GetPacket() {
            var parameters = new Dictionary<Byte, Object>();
            parameters.Add(1, AvatarUuid);
            parameters.Add(215, Version);

            // Null Data leaves key 199 out, which SetValue then treats as absent.
            if (Data != null) {
                parameters.Add(199, Data);
            }
            GetClass(parameters);
            return parameters;
        }
        #endregion Methods
    }
}
