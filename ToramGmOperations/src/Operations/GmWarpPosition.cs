using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
	public class GmWarpPosition : UnityHashBase
	{
		public GmWarpPosition () {}

		public GmWarpPosition (Dictionary<object, object> parameters) : base (parameters) {}

		public override byte Code {
			get {return (byte)GmOperationCode.GmWarpPosition;}
		}

		[UnityHashAttribute(Code = (byte)60)]
		public int FieldId {get;set;}
		[UnityHashAttribute(Code = (byte)105, IsOptional = true)]
		public byte RoomType {get;set;}
		[UnityHashAttribute(Code = (byte)106, IsOptional = true)]
		public byte RoomId {get;set;}
		[UnityHashAttribute(Code = (byte)177, IsOptional = true)]
		public byte ChannelId {get;set;}
		[UnityHashAttribute(Code = (byte)54, IsOptional = true)]
		public short[] Position {get;set;}

		public override bool SetValue (Dictionary<object, object> parameters)
		{
			try {
				FieldId = (int)parameters[(byte)60];
				ChannelId = (byte)parameters[(byte)177];
				
				if(parameters.ContainsKey((byte)105)) {
					RoomType = (byte)parameters[(byte)105];
				}
				if(parameters.ContainsKey((byte)106)) {
					RoomId = (byte)parameters[(byte)106];
				}
				if(parameters.ContainsKey((byte)54)) {
					Position = (short[])parameters[(byte)54];
				}
				
				return true;
			} catch {
				return (IsValid = false);
			}
		}

		public override Dictionary<object, object> GetValue ()
		{
			Dictionary<object, object> parameters = new Dictionary<object, object> ();
			
			parameters.Add((byte)60, FieldId);
			parameters.Add((byte)177, ChannelId);
			
			if(RoomType != 0) {
				parameters.Add((byte)105, RoomType);
			}
			if(RoomId != 0) {
				parameters.Add((byte)106, RoomId);
			}
			if(Position != null) {
				parameters.Add((byte)54, Position);
			}
			
			return parameters;
		}
	}
}
