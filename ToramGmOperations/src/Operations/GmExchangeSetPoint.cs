/*
 * Carries a GM request that sets exchange points: an exchange id, a point value and a cumulative
 * used-point total, keyed by GmParameterKeys.ExchId, 205 and 221. GetValue writes all three, and
 * SetValue reads them in that order, so a failure on a later key leaves the earlier properties
 * already assigned.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;

namespace Toram.Gm.Operations
{
	/// <summary>
	/// 交換所ポイント設定　GM
	/// </summary>
	public class GmExchangeSetPoint : UnityHashBase
	{

		public GmExchangeSetPoint()
		{
		}


		public GmExchangeSetPoint(Dictionary<Object, Object> parameters)
			: base(parameters)
		{

		}


		public override byte Code
		{
			get { return (byte)GmOperationCode.ExchangeSetPoint; }
		}

		/// <summary>
		/// 交換IDの設定
		/// </summary>
		[UnityHashAttribute(Code = (byte)GmParameterKeys.ExchId)]
		public short ExchId
		{
			get;
			set;
		}
		/// <summary>
		/// セットするポイント
		/// </summary>
		[UnityHashAttribute(Code = (byte)205)]
		public int Point
		{
			get;
			set;
		}
		/// <summary>
		/// 利用済み累計ポイントの設定、これによって交換した回数が決まります
		/// </summary>
		[UnityHashAttribute(Code = (byte)221)]
		public int UsedTotalPoint
		{
			get;
			set;
		}


		public override bool SetValue(Dictionary<object, object> parameters)
		{
			try
			{
				ExchId = (short)parameters[(byte)GmParameterKeys.ExchId];
				Point = (int)parameters[(byte)205];
				UsedTotalPoint = (int)parameters[(byte)221];
				return true;
			}
			catch
			{
				// Any missing key or mismatched boxed type lands here, where the inherited IsValid
				// flag is cleared and false is returned.
				return IsValid = false;
			}
		}
		public override Dictionary<object, object> GetValue()
		{
			Dictionary<object, object> data = new Dictionary<object, object>();
			data.Add((byte)GmParameterKeys.ExchId, this.ExchId);
			data.Add((byte)205, this.Point);
			data.Add((byte)221, this.UsedTotalPoint);
			return data;
		}
	}
}
