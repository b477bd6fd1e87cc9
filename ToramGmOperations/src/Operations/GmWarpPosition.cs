/*
 * Carries a GM warp target in a parameter dictionary. Field id and channel id are required, while
 * room type, room id and position are optional. GetValue omits optional entries that hold their
 * default, and SetValue reads them only when present.
 */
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

		[UnityHashAttribute(Code = (byte)GmParameterKeys.FieldId)]
		public int FieldId {get;set;}
		[UnityHashAttribute(Code = (byte)GmParameterKeys.RoomType, IsOptional = true)]
		public byte RoomType {get;set;}
		[UnityHashAttribute(Code = (byte)GmParameterKeys.RoomId, IsOptional = true)]
		public byte RoomId {get;set;}
		[UnityHashAttribute(Code = (byte)commonObject.Base.ChannelId, IsOptional = true)]
		public byte ChannelId {get;set;}
		[UnityHashAttribute(Code = (byte)GmParameterKeys.Position, IsOptional = true)]
		public short[] Position {get;set;}

		public override bool SetValue (Dictionary<object, object> parameters)
		{
			try {
				FieldId = (int)parameters[(byte)GmParameterKeys.FieldId];
				// ChannelId is read without a presence check, so a missing channel key fails the
				// whole read even though its attribute is marked optional.
				ChannelId = (byte)parameters[(byte)commonObject.Base.ChannelId];
				
				// Absent optional keys leave RoomType, RoomId and Position at their current values
				// instead of resetting them.
				if(parameters.ContainsKey((byte)GmParameterKeys.RoomType)) {
					RoomType = (byte)parameters[(byte)GmParameterKeys.RoomType];
				}
				if(parameters.ContainsKey((byte)GmParameterKeys.RoomId)) {
					RoomId = (byte)parameters[(byte)GmParameterKeys.RoomId];
				}
				if(parameters.ContainsKey((byte)GmParameterKeys.Position)) {
					Position = (short[])parameters[(byte)GmParameterKeys.Position];
				}
				
				return true;
			} catch {
				return (IsValid = false);
			}
		}

		public override Dictionary<object, object> GetValue ()
		{
			Dictionary<object, object> parameters = new Dictionary<object, object> ();
			
			parameters.Add((byte)GmParameterKeys.FieldId, FieldId);
			parameters.Add((byte)commonObject.Base.ChannelId, ChannelId);
			
			// Zero counts as unset. With RoomType 0 no entry is sent, and the receiver's SetValue
			// keeps its default 0, so the value still round-trips.
			if(RoomType != 0) {
				parameters.Add((byte)GmParameterKeys.RoomType, RoomType);
			}
			if(RoomId != 0) {
				parameters.Add((byte)GmParameterKeys.RoomId, RoomId);
			}
			// A null Position sends no position entry. Otherwise the same array instance is put
			// into the dictionary.
			if(Position != null) {
				parameters.Add((byte)GmParameterKeys.Position, Position);
			}
			
			return parameters;
		}
	}
}
