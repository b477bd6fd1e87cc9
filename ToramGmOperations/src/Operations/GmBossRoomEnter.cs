using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
	/// <summary>
	/// ボス部屋へ入室
	/// </summary>
	public class GmBossRoomEnter: UnityHashBase
	{
		/// <summary>
		/// 操作コード
		/// </summary>
		public override byte Code { get { return (byte)GmOperationCode.BossRoomEnter; } }
		
		/// <summary>
		/// 空のコンストラクタ
		/// </summary>
		public GmBossRoomEnter() {}
		
		/// <summary>
		/// ハッシュからコンストラクタ
		/// </summary>
		/// <param name="parameters">ハッシュ</param>
		public GmBossRoomEnter(Dictionary<object, object> parameters) : base(parameters){}
		
		/// <summary>
		/// BOSSルームUUID
		/// </summary>
		public int RoomUuid { get; set; }
		
		/// <summary>
		/// ミュニミュニハッシュをセット
		/// </summary>
		/// <param name="parameters">ミュニミュニハッシュ</param>
		public override bool SetValue(Dictionary<object, object> parameters)
		{
			try
			{
				//BOSSルームUUID
				RoomUuid = (int)parameters[(byte)GmParameterKeys.BossRoomUuid];
				
				return true;
			}
			catch
			{
				return (IsValid = false);
			}
		}
		
		/// <summary>
		/// ミュニミュニハッシュにして返却
		/// </summary>
		/// <returns>ミュニミュニハッシュ</returns>
		public override Dictionary<object, object> GetValue()
		{
			return new Dictionary<object, object>
			{
				//BOSSルームUUID
				{(byte) GmParameterKeys.BossRoomUuid, RoomUuid}
			};
		}
	}
}
