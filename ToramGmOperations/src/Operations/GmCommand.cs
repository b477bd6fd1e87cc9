/*
 * Carries a GM command as a packet keyed by bytes instead of a hash keyed by objects. It holds an
 * avatar UUID, a command ID byte and an optional nested dictionary of command-specific data.
 * SetValue reads the first two keys as required and the data only when present. GetPacket always
 * writes the first two and writes the data only when it is non-null.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.Binary;
using Garnorex.Photon.Packet;

namespace Toram.Gm.Operations
{
	/// <summary>
	/// GMコマンド
	/// </summary>
	public class GmCommand : PacketBase
	{
		/// <summary>
		/// 操作コード
		/// </summary>
		public override byte Code { get { return (byte)GmOperationCode.Command; } }
		
		/// <summary>
		/// 空のコンストラクタ
		/// </summary>
		public GmCommand() { }

		/// <summary>
		/// ハッシュからコンストラクタ
		/// </summary>
		/// <param name="parameters">ハッシュ</param>
		public GmCommand(Dictionary<byte, object> parameters) : base(parameters) { }

		#region public var
		/// <summary>
		/// host以外のアーキタイプ
		/// </summary>
		[PacketParameter(Code = (byte)commonObject.Base.Archetype)]
		public int AvatarUuid { get; set; }

		/// <summary>
		/// GMコマンドID
		/// </summary>
		[PacketParameter(Code = (byte)GmParameterKeys.CommandId)]
		public byte CommandId { get; set; }

		/// <summary>
		/// GMコマンド依存構造体
		/// </summary>
		[PacketParameter(Code = (byte)GmParameterKeys.CommandData, IsOptional = true)]
		public Dictionary<object, object> CommandData { get; set; }
		#endregion
		
		/// <summary>
		/// ハッシュをセット
		/// </summary>
		/// <param name="parameters">ハッシュ</param>
		public override bool SetValue(Dictionary<byte, object> parameters)
		{
			// The avatar UUID is stored under the commonObject.Base.Archetype key, both here and
			// in GetPacket.
			try
			{
				//host以外のアーキタイプ
				AvatarUuid = (int)parameters[(byte)commonObject.Base.Archetype];

				//GMコマンドID
				CommandId = (Byte)parameters[(byte)GmParameterKeys.CommandId];

				//GMコマンド依存構造体
				if (parameters.ContainsKey((byte)GmParameterKeys.CommandData))
				{
					// The nested dictionary is kept by reference, so later changes the caller
					// makes to it show in CommandData. When the key is absent, CommandData keeps
					// its prior value, which is null on a fresh instance.
					CommandData = (Dictionary<object, object>)parameters[(byte)GmParameterKeys.CommandData];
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
		public override Dictionary<byte, object> GetPacket()
		{
			Dictionary<byte, object> res = new Dictionary<byte, object>();

			//host以外のアーキタイプ
			res.Add((byte)commonObject.Base.Archetype, AvatarUuid);

			//GMコマンドID
			res.Add((byte)GmParameterKeys.CommandId, CommandId);

			//GMコマンド依存構造体
			if (CommandData != null)
			{
				res.Add((byte)GmParameterKeys.CommandData, CommandData);
			}
			return res;
		}
	}
}
