/*
 * Hash payload of the CallUser GM command, carrying one int, TargetArchetypeId, under key 74.
 * SetValue treats the key as optional and leaves the property unchanged when it is absent.
 * GetValue always writes it, so an unset value round-trips as 0.
 */
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
	public class GmCallUser : UnityHashBase
	{
		/// <summary>
		/// 操作コード
		/// </summary>
		public override byte Code { get { return (byte)GmOperationCode.CallUser; } }
		
		/// <summary>
		/// 空のコンストラクタ
		/// </summary>
		public GmCallUser() { }

		/// <summary>
		/// ハッシュからコンストラクタ
		/// </summary>
		/// <param name="parameters">ハッシュ</param>
		public GmCallUser(Dictionary<object, object> parameters) : base(parameters) { }

		#region public var
		/// <summary>
		/// 飛び先ユーザのアーキタイプID
		/// </summary>
		[UnityHashAttribute(Code = (byte)GmParameterKeys.TargetArchetypeId)]
		public int TargetArchetypeId { get; set; }
		#endregion
		
		/// <summary>
		/// ハッシュをセット
		/// </summary>
		/// <param name="parameters">ハッシュ</param>
		public override bool SetValue(Dictionary<object, object> parameters)
		{
			try
			{
				//飛び先ユーザのアーキタイプID
				if (parameters.ContainsKey((byte)GmParameterKeys.TargetArchetypeId))
				{
					// The unboxing cast throws for anything but a boxed int, such as a boxed long
					// or short. The catch below turns that into false with IsValid cleared.
					TargetArchetypeId = (int)parameters[(byte)GmParameterKeys.TargetArchetypeId];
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

			//飛び先ユーザのアーキタイプID
			res.Add((byte)GmParameterKeys.TargetArchetypeId, TargetArchetypeId);

			return res;
		}
	}
}
