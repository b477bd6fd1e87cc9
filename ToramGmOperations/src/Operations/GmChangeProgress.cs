using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
	/// <summary>
	/// 進行度変更
	/// </summary>
	public class GmChangeProgress: UnityHashBase
	{
		/// <summary>
		/// 操作コード
		/// </summary>
		public override byte Code { get { return (byte)GmOperationCode.ChangeProgress; } }
		
		/// <summary>
		/// 空のコンストラクタ
		/// </summary>
		public GmChangeProgress() {}
		
		/// <summary>
		/// ハッシュからコンストラクタ
		/// </summary>
		/// <param name="parameters">ハッシュ</param>
		public GmChangeProgress(Dictionary<object, object> parameters) : base(parameters){}
		
		/// <summary>
		/// シナリオ進行度
		/// </summary>
		[UnityHashAttribute(Code = (byte)GmParameterKeys.ScenarioProgress)]
		public int ScenarioProgress { get; set; }
		
		/// <summary>
		/// ミュニミュニハッシュをセット
		/// </summary>
		/// <param name="parameters">ミュニミュニハッシュ</param>
		public override bool SetValue(Dictionary<object, object> parameters)
		{
			try
			{
				//シナリオ進行度の値
				ScenarioProgress = (int)parameters[(byte)GmParameterKeys.ScenarioProgress];
				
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
				{(byte) GmParameterKeys.ScenarioProgress, ScenarioProgress}
			};
		}
	}
}
