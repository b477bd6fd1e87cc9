/*
 * Sends requests to enter or leave MyHome. Neither method sets any field, so each packet comes
 * from a freshly constructed request.
 */
using System;
using Toram.Common;
using Toram.Common.Operations.Main.MyHome;

namespace Toram.Client.Command
{
	[CLSCompliant(false)]
	public class MyHomeOperation
	{
		/// <summary>
		/// MyHomeへ入る
		/// </summary>
		/// <param name="game"></param>
		public static void EnterHome(Game game)
		{
			// 送信
			MyHomeEnter operation = new MyHomeEnter();
			// Both methods send under OperationCode.MyHome, so only the packet from MyHomeEnter or
			// MyHomeLeave tells entering from leaving.
			game.SendOperation(OperationCode.MyHome, operation.GetPacket(), true, Settings.OperationChannel, false);
		}

		/// <summary>
		/// MyHomeから抜ける
		/// </summary>
		/// <param name="game"></param>
		public static void LeaveHome(Game game)
		{
			// 送信
			MyHomeLeave operation = new MyHomeLeave();
			game.SendOperation(OperationCode.MyHome, operation.GetPacket(), true, Settings.OperationChannel, false);
		}
	}
}
