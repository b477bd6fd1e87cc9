/*
 * Builds special quest requests for the current avatar and sends them with Game.SendOperation on
 * the operation channel. Each method fills a request from the Toram.Common.Operations.DailyQuest
 * namespace with game.AvatarUuid, plus a long quest id for the reward and purchase calls, and
 * serializes it with GetPacket before sending. The methods are independent and keep no state
 * between calls.
 */
using System;
using Toram.Common;
using Toram.Common.Operations.DailyQuest;

namespace Toram.Client.Command
{
	/// <summary>
	/// SpecialQuest Operation
	/// </summary>
	[CLSCompliant(false)]
	public static class SpecialQuestOperations
	{
		/// <summary>
		/// クエスト一覧を取得
		/// </summary>
		/// <param name="game"></param>
		public static void GetQuestList(Game game)
		{
            // 送信
            var operation = new GetSpecialQuestList() {
                AvatarUuid = game.AvatarUuid
            };
            // AvatarUuid is set in the initializer before GetPacket runs, so the avatar id is part
            // of the serialized request.
            game.SendOperation(operation.Code, operation.GetPacket(), true, Settings.OperationChannel, false);
		}

		/// <summary>
		/// リストを取得
		/// </summary>
		/// <param name="game"></param>
		public static void GetRecordList(Game game)
		{
            // 送信
            var operation = new GetSpecialQuestRecord() {
                AvatarUuid = game.AvatarUuid
            };
            game.SendOperation(operation.Code, operation.GetPacket(), true, Settings.OperationChannel, false);
		}

		/// <summary>
		/// 報酬受け取り
		/// </summary>
		/// <param name="game"></param>
		/// <param name="specialQuestId"></param>
		public static void CheckReward(Game game, long specialQuestId)
		{
            // 送信
            var operation = new SpecialQuestCheckReward() {
                AvatarUuid = game.AvatarUuid,
                SpecialQuestId = specialQuestId
            };
            // The long specialQuestId is sent exactly as given, with no range or existence check.
            game.SendOperation(operation.Code, operation.GetPacket(), true, Settings.OperationChannel, false);
		}

		/// <summary>
		/// 購入する
		/// </summary>
		/// <param name="game"></param>
		/// <param name="specialQuestId"></param>
		public static void Purchase(Game game, long specialQuestId)
		{
            // 送信
            var operation = new SpecialQuestCheckReward() {
                AvatarUuid = game.AvatarUuid,
                SpecialQuestId = specialQuestId
            };
            game.SendOperation(operation.Code, operation.GetPacket(), true, Settings.OperationChannel, false);
		}
	}
}
