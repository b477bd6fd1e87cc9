/*
 * Defines the cookie validation request and its response within the Xigncode operation group, both
 * using the ValidateCookie sub-code. The request carries one cookie string and the response one
 * bool result; each reads its value in SetValue and, in GetPacket, appends it to the dictionary
 * the base class builds.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;

namespace Toram.Common.Operations.Xigncode
{
    public class ValidateCookie : OperationRequestBase
    {
        public ValidateCookie() { }
        public ValidateCookie(Dictionary<byte, object> parameters) : base(parameters) { }

        [PacketParameter(Code = (byte)XignParameterCode.Cookie)]
        public string Cookie { get; set; }

        public override byte Code
        {
            get { return OperationCode.Xigncode; }
        }

        public override byte SubCode
        {
            get { return (byte)XigncodeOperationCode.ValidateCookie; }
        }

        public override bool SetValue(Dictionary<byte, object> parameters)
        {
            try
            {
                // A missing Cookie key or a non-string value throws and marks the request invalid;
                // null is accepted because it casts to string.
                Cookie = (string)parameters[(byte)XignParameterCode.Cookie];

                return true;
            }
            catch { }
            return this.IsValid = false;
        }

        public override Dictionary<byte, object> GetPacket()
        {
            // The base dictionary comes first and Cookie is added to it, so Add throws if the base
            // already holds key 2.
            var dictionary = base.GetPacket();

            dictionary.Add((byte)XignParameterCode.Cookie, Cookie);

            return dictionary;
        }
    }

    public class ValidateCookieResponse : OperationResponseBase
    {
        public ValidateCookieResponse() { }
        public ValidateCookieResponse(Dictionary<byte, object> parameters) : base(parameters) { }

        [PacketParameter(Code = (byte)XignParameterCode.Result)]
        public bool Result { get; set; }

        public override byte Code
        {
            get { return OperationCode.Xigncode; }
        }

        public override byte SubCode
        {
            get { return (byte)XigncodeOperationCode.ValidateCookie; }
        }

        public override bool SetValue(Dictionary<byte, object> parameters)
        {
            try
            {
                // Unboxing to bool fails for any other stored type, such as an int 0 or 1, which
                // sends control to the catch.
                Result = (bool)parameters[(byte)XignParameterCode.Result];
                
                return true;
            }
            catch { }
            return this.IsValid = false;
        }

        public override Dictionary<byte, object> GetPacket()
        {
            var dictionary = base.GetPacket();

            dictionary.Add((byte)XignParameterCode.Result, Result);
            
            return dictionary;
        }
    }
}
