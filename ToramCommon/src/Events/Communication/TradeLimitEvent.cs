/*
 * Defines the trade-limit event packet: four int counters for trades in and out, plus their
 * extended counterparts. SetValue fills all four from a parameter dictionary and GetPacket emits
 * them under the same ParameterCode keys, so passing GetPacket's output to SetValue restores the
 * values.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;

namespace Toram.Common.Events.Communication
{
    public class TradeLimitEvent : PacketBase
    {
        public TradeLimitEvent() { }
        public TradeLimitEvent(Dictionary<byte, object> parameters) : base(parameters) { }

        [PacketParameter(Code = (byte)ParameterCode.TradeInNum)]
        public int TradeInNum { get; set; }

        [PacketParameter(Code = (byte)ParameterCode.TradeOutNum)]
        public int TradeOutNum { get; set; }

        [PacketParameter(Code = (byte)ParameterCode.TradeInExtNum)]
        public int TradeInExtNum { get; set; }

        [PacketParameter(Code = (byte)ParameterCode.TradeOutExtNum)]
        public int TradeOutExtNum { get; set; }

        public override byte Code
        {
            get { return (byte)EventCode.TradeLimit; }
        }

        public override bool SetValue(Dictionary<byte, object> parameters)
        {
            try
            {
                // Assignments run in order, so if a later key is missing, the fields set before it
                // keep their new values while IsValid still becomes false.
                TradeInNum = (int)parameters[(byte)ParameterCode.TradeInNum];
                TradeOutNum = (int)parameters[(byte)ParameterCode.TradeOutNum];
                TradeInExtNum = (int)parameters[(byte)ParameterCode.TradeInExtNum];
                TradeOutExtNum = (int)parameters[(byte)ParameterCode.TradeOutExtNum];

                return true;
            }
            catch { }
            // Reached only when a lookup or cast throws; the assignment both marks the packet
            // invalid and returns false.
            return this.IsValid = false;
        }

        public override Dictionary<byte, object> GetPacket()
        {
            var dictionary = new Dictionary<byte, object>();
            dictionary.Add((byte)ParameterCode.TradeInNum, TradeInNum);
            dictionary.Add((byte)ParameterCode.TradeOutNum, TradeOutNum);
            dictionary.Add((byte)ParameterCode.TradeInExtNum, TradeInExtNum);
            dictionary.Add((byte)ParameterCode.TradeOutExtNum, TradeOutExtNum);
            return dictionary;
        }
    }
}
