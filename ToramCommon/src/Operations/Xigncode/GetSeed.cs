/*
 * Defines the Xigncode operation sub-codes and parameter keys, then the seed request and its
 * response. The request carries no parameters of its own and is told apart only by Code plus
 * SubCode. The response returns a seed string and an int interval, added after whatever
 * base.GetPacket supplies.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;

namespace Toram.Common.Operations.Xigncode
{
    public enum XigncodeOperationCode : int
    {
        GetSeed = 0,
        ValidateCookie = 1,
    }

    /// <summary>
    /// Values are cast to byte when used as dictionary keys, so each must stay within 0 to 255 and
    /// be unique, since Dictionary.Add throws on a repeated key.
    /// </summary>
    public enum XignParameterCode : int
    {
        AvatarUuid = 0,
        Seed = 1,
        Cookie = 2,
        Result = 3,
        Interval = 4,
    }
}

namespace Toram.Common.Operations.Xigncode
{
    public class GetSeed : OperationRequestBase
    {
        public GetSeed() { }
        public GetSeed(Dictionary<byte, object> parameters) : base(parameters) { }

        public override byte Code
        {
            get { return OperationCode.Xigncode; }
        }

        public override byte SubCode
        {
            get { return (byte)XigncodeOperationCode.GetSeed; }
        }
    }

    public class GetSeedResponse : OperationResponseBase
    {
        public GetSeedResponse() { }
        public GetSeedResponse(Dictionary<byte, object> parameters) : base(parameters) { }

        [PacketParameter(Code = (byte)XignParameterCode.Seed)]
        public string Seed { get; set; }

        [PacketParameter(Code = (byte)XignParameterCode.Interval)]
        public int Interval { get; set; }

        public override byte Code
        {
            get { return OperationCode.Xigncode; }
        }

        public override byte SubCode
        {
            get { return (byte)XigncodeOperationCode.GetSeed; }
        }

        public override bool SetValue(Dictionary<byte, object> parameters)
        {
            try
            {
                // A missing Seed or Interval key, or a value not boxed as string or int, throws
                // and leaves IsValid false; a null stored under Seed casts without error.
                Seed = (string)parameters[(byte)XignParameterCode.Seed];
                Interval = (int)parameters[(byte)XignParameterCode.Interval];
                
                return true;
            }
            catch { }
            return this.IsValid = false;
        }

        public override Dictionary<byte, object> GetPacket()
        {
            var dictionary = base.GetPacket();

            dictionary.Add((byte)XignParameterCode.Seed, Seed);
            dictionary.Add((byte)XignParameterCode.Interval, Interval);

            return dictionary;
        }
    }
}
