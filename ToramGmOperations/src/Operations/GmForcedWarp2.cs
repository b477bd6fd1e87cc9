/*
 * Carries the GM request that warps to a destination given by archetype ID, field ID and channel
 * ID, optionally narrowed by room type, room ID and a short array of coordinates. SetValue
 * requires the first three keys and reads the other three only when present. GetValue always
 * writes the first three and writes the others only when set, so zero room values and a null
 * position are left out.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
	public class GmForcedWarp2 : UnityHashBase
	{
		/// <summary>
		/// 操作コード
		/// </summary>
		public override byte Code { get { return (byte)GmOperationCode.GmForcedWarp2; } }
		
		/// <summary>
		/// 空のコンストラクタ
		/// </summary>
		public GmForcedWarp2() { }

		/// <summary>
		/// ハッシュからコンストラクタ
		/// </summary>
		/// <param name="parameters">ハッシュ</param>
		public GmForcedWarp2(Dictionary<object, object> parameters) : base(parameters) { }

		#region public var
		/// <summary>
		///飛び先のアーキタイプID
		/// </summary>
		[UnityHashAttribute(Code = (byte)GmParameterKeys.ArchetypeId)]
		public Int32 ArchetypeId { get; set; }

		/// <summary>
		///飛び先のフィールドID
		/// </summary>
		[UnityHashAttribute(Code = (byte)GmParameterKeys.FieldId)]
		public Int32 FieldId { get; set; }

		/// <summary>
		///飛び先のルーム種別
		/// </summary>
		[UnityHashAttribute(Code = (byte)commonObject.Base.RoomType, IsOptional = true)]
		public Byte RoomType { get; set; }

		/// <summary>
		///飛び先のルームID
		/// </summary>
		[UnityHashAttribute(Code = (byte)commonObject.Base.RoomId, IsOptional = true)]
		public Byte RoomId { get; set; }

		/// <summary>
		///飛び先のチャンネルID
		/// </summary>
		[UnityHashAttribute(Code = (byte)commonObject.Base.ChannelId, IsOptional = true)]
		public Byte ChannelId { get; set; }

		/// <summary>
		///飛び先の座標
		/// </summary>
		[UnityHashAttribute(Code = (byte)GmParameterKeys.Position, IsOptional = true)]
		public short[] Position { get; set; }
		#endregion
		
		/// <summary>
		/// ハッシュをセット
		/// </summary>
		/// <param name="parameters">ハッシュ</param>
		public override bool SetValue(Dictionary<object, object> parameters)
		{
			// The three required reads come first, so a missing channel ID returns false before
			// any optional field is touched. ArchetypeId and FieldId already hold their new values
			// by then.
			try
			{
				//飛び先のアーキタイプID
				ArchetypeId = (Int32)parameters[(byte)GmParameterKeys.ArchetypeId];

				//飛び先のフィールドID
				FieldId = (Int32)parameters[(byte)GmParameterKeys.FieldId];

				//飛び先のチャンネルID
				ChannelId = (Byte)parameters[(byte)commonObject.Base.ChannelId];

				//飛び先のルーム種別
				if (parameters.ContainsKey((byte)GmParameterKeys.RoomType))
				{
					// An absent room type, room ID or position leaves the property as it was,
					// which is 0 or null on a fresh instance and matches what GetValue omits.
					RoomType = (Byte)parameters[(byte)GmParameterKeys.RoomType];
				}

				//飛び先のルームID
				if (parameters.ContainsKey((byte)GmParameterKeys.RoomId))
				{
					RoomId = (Byte)parameters[(byte)GmParameterKeys.RoomId];
				}

				//飛び先の座標
				if (parameters.ContainsKey((byte)GmParameterKeys.Position))
				{
					// The array is stored by reference, not copied.
					Position = (short[])parameters[(byte)GmParameterKeys.Position];
				}
				return true;
			}
			catch
			{
				return (IsValid = false);
			}
		}
		
		/// <summary>
		/// ハッシュにして返却
		/// </summary>
		public override Dictionary<object, object> GetValue()
		{
			Dictionary<object, object> res = new Dictionary<object, object>();

			//飛び先のアーキタイプID
			res.Add((byte)GmParameterKeys.ArchetypeId, ArchetypeId);

			//飛び先のフィールドID
			res.Add((byte)GmParameterKeys.FieldId, FieldId);

			//飛び先のチャンネルID
			res.Add((byte)commonObject.Base.ChannelId, ChannelId);

			//飛び先のルーム種別
			if (RoomType != 0)
			{
				// A room type of 0 is treated as unset and never sent. For example, RoomType 2
				// with RoomId 0 yields only the room type entry beside the three required ones.
				res.Add((byte)GmParameterKeys.RoomType, RoomType);
			}

			//飛び先のルームID
			if (RoomId != 0)
			{
				res.Add((byte)GmParameterKeys.RoomId, RoomId);
			}

			//飛び先の座標
			if (Position != null)
			{
				res.Add((byte)GmParameterKeys.Position, Position);
			}
			return res;
		}
	}
}
