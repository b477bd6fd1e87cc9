/*
 * Carries a GM warp request: a required destination field id and location id, plus an optional
 * room type, room id and channel id. Zero stands for an absent optional value: GetValue omits any
 * optional key whose property is 0, and SetValue assigns an optional property only when its key
 * exists, otherwise leaving its current value. Required keys are read first, so a missing field id
 * fails before any optional value is touched.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
	/// <summary>
	/// ワープ　GM
	/// </summary>
	public class GmWarp : UnityHashBase
	{

		public GmWarp()
		{
		}


		public GmWarp(Dictionary<Object, Object> parameters) : base(parameters)
		{

		}


		public override byte Code
		{
			get{ return (byte)GmOperationCode.GmWarp; }
		}

		/// <summary>
		/// 移動先のフィールドIDを指定
		/// </summary>
		[UnityHashAttribute( Code = (byte)GmParameterKeys.FieldId )]
		public int FieldId 
		{
			get; 
			set;
		}
		/// <summary>
		/// 移動先のロケーションIDを指定
		/// </summary>
		[UnityHashAttribute( Code = (byte)134 )]
		public byte LocationId 
		{
			get; 
			set;
		}
        /// <summary>
        /// ルームタイプ
        /// </summary>
        public byte RoomType
        {
            get;
            set;
        }
        /// <summary>
        /// ルームID
        /// </summary>
        public byte RoomId
        {
            get;
            set;
        }
		/// <summary>
		/// チャンネルID
		/// </summary>
		[UnityHashAttribute(Code = (byte)commonObject.Base.ChannelId, IsOptional = true)]
		public byte ChannelId
		{
			get;
			set;
		}

		public override bool SetValue(Dictionary<object, object> parameters)
		{
			try
			{
				FieldId = (int)parameters[(byte)GmParameterKeys.FieldId];
				LocationId = (byte)parameters[(byte)134];
                // Each optional key is checked with ContainsKey so that its absence is not an
                // error, but a present key holding a non-byte still throws and yields false.
                if (parameters.ContainsKey((byte)GmParameterKeys.RoomType)) {
                    RoomType = (byte)parameters[(byte)GmParameterKeys.RoomType];
                }
                if (parameters.ContainsKey((byte)GmParameterKeys.RoomId)) {
                    RoomId = (byte)parameters[(byte)GmParameterKeys.RoomId];
                }
                if (parameters.ContainsKey((byte)commonObject.Base.ChannelId)) {
                    ChannelId = (byte)parameters[(byte)commonObject.Base.ChannelId];
                }
				return true;
			}
			catch
			{
				return IsValid = false;
			}
		}
		public override Dictionary<object, object> GetValue()
		{
			Dictionary<object, object> data = new Dictionary<object, object>();
			data.Add((byte)GmParameterKeys.FieldId, this.FieldId);
			data.Add((byte)134, this.LocationId);
			// Example: RoomType 0, RoomId 2 and ChannelId 0 produce only the field id, location id
			// and room id entries.
			if( this.RoomType != 0 ){
				data.Add((byte)GmParameterKeys.RoomType, this.RoomType);
			}
			if( this.RoomId != 0 ){
				data.Add((byte)GmParameterKeys.RoomId, this.RoomId);
			}
			if( this.ChannelId != 0 ){
				data.Add((byte)commonObject.Base.ChannelId, this.ChannelId);
			}
			return data;
		}
	}
}
