/*
 * Builds daily quest requests for the current avatar and sends each one to the server with the
 * Game's SendOperation on the operation channel. Each method fills a request with game.AvatarUuid,
 * plus an event id for rewards. It then serializes the request with GetPacket, and nothing is
 * returned to the caller.
 */
using System;
using Toram.Common;
using Toram.Common.Operations.DailyQuest;

namespace Toram.Client.Command
{
	/// <summary>
	/// 日替わりクエストOperation
	/// </summary>
	[CLSCompliant(false)]
	public static class DailyQuestOperations
	{
		/// <summary>
		/// クエスト一覧を取得
		/// </summary>
		/// <param name="game"></param>
		public static void GetQuestList(Game game)
		{
            // 送信
            var operation = new GetDailyQuestList() {
                AvatarUuid = game.AvatarUuid
            };
            // The initializer has already set AvatarUuid, so GetPacket serializes the avatar id,
            // and the request type comes from the operation's own Code.
            game.SendOperation(operation.Code, operation.GetPacket(), true, Settings.OperationChannel, false);
		}
		/// <summary>
		/// リストを取得
		/// </summary>
		/// <param name="game"></param>
		public static void GetRecordList(Game game)
		{
            // 送信
            var operation = new GetDailyQuestRecord() {
                AvatarUuid = game.AvatarUuid
            };
            game.SendOperation(operation.Code, operation.GetPacket(), true, Settings.OperationChannel, false);
		}
		/// <summary>
		/// 報酬受け取り
		/// </summary>
		/// <param name="game"></param>
		/// <param name="eventId"></param>
		public static void CheckReward(Game game, int eventId)
		{
            // 送信
            var operation = new DailyQuestCheckReward() {
                AvatarUuid = game.AvatarUuid,
                EventId = eventId
            };
            // The eventId is passed through unchecked, so any int value, including zero or a
            // negative value, reaches the packet.
            game.SendOperation(operation.Code, operation.GetPacket(), true, Settings.OperationChannel, false);
		}
	}
}
