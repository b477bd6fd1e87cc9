using System;
using System.Collections.Generic;
using Toram.Common;
using Toram.Common.Items;
using Toram.Common.Operations.Main.Pet;
using Toram.Common.Operations.Main.PetStorage;

namespace Toram.Client.Command
{
	/// <summary>
	/// ペットOperation
	/// </summary>
	[CLSCompliant(false)]
	public static class PetOperations
	{
		/// <summary>
		/// ペット一覧を取得
		/// </summary>
		/// <param name="game"></param>
		public static void PetGetList(Game game)
		{
			// 送信
			PetGetList operation = new PetGetList();
			operation.AvatarUuid = game.AvatarUuid;
			game.SendOperation(operation.Code, operation.GetPacket(), true, Settings.OperationChannel, false);
		}

		/// <summary>
		/// ペットを放す
		/// </summary>
		/// <param name="game"></param>
		/// <param name="petIndex"></param>
		public static void PetRemove(Game game, int petIndex)
		{
			// 送信
			RemovePet operation = new RemovePet();
			operation.AvatarUuid = game.AvatarUuid;
			operation.PetIndex = petIndex;
			game.SendOperation(operation.Code, operation.GetPacket(), true, Settings.OperationChannel, false);
		}

		/// <summary>
		/// ペット呼び出し
		/// </summary>
		/// <param name="game"></param>
		/// <param name="petIndex"></param>
		public static void PetBattle(Game game, int petIndex)
		{
			// 送信
			ChangePet operation = new ChangePet();
			operation.AvatarUuid = game.AvatarUuid;
			operation.PetIndex = petIndex;
			operation.Use = true;
			game.SendOperation(operation.Code, operation.GetPacket(), true, Settings.OperationChannel, false);
		}

		/// <summary>
		/// ペットの「NEW」解除
		/// </summary>
		/// <param name="game"></param>
		/// <param name="petIndex"></param>
		public static void PetUnsetNew(Game game, int petIndex)
		{
			// 送信
			ChangePetFlag operation = new ChangePetFlag();
			operation.AvatarUuid = game.AvatarUuid;
			operation.PetIndex = petIndex;
			operation.Flag = (byte)PetFlagEnum.New;
			game.SendOperation(operation.Code, operation.GetPacket(), true, Settings.OperationChannel, false);
		}

		/// <summary>
		/// ペット収納
		/// </summary>
		/// <param name="game"></param>
		/// <param name="petIndex"></param>
		public static void PetRetreat(Game game, int petIndex)
		{
			// 送信
			ChangePet operation = new ChangePet();
			operation.AvatarUuid = game.AvatarUuid;
			operation.PetIndex = petIndex;
			operation.Use = false;
			game.SendOperation(operation.Code, operation.GetPacket(), true, Settings.OperationChannel, false);
		}

		/// <summary>
		/// ペット倉庫一覧を取得
		/// </summary>
		/// <param name="game"></param>
		public static void PetStorageList(Game game)
		{
			// 送信
			PetStorageGetList operation = new PetStorageGetList();
			game.SendOperation(operation.Code, operation.GetPacket(), true, Settings.OperationChannel, false);
		}

		/// <summary>
		/// ペットを指定してアイテム一覧取得
		/// </summary>
		/// <param name="game"></param>
		/// <param name="petIndex"></param>
		public static void PetStorageGetItem(Game game, int petIndex)
		{
			// 送信
			PetStorageGetItems operation = new PetStorageGetItems();
			operation.PetIndex = petIndex;
			game.SendOperation(operation.Code, operation.GetPacket(), true, Settings.OperationChannel, false);
		}

		/// <summary>
		/// ペットが倉庫から取り出す
		/// </summary>
		/// <param name="game"></param>
		/// <param name="petIndex"></param>
		/// <param name="bagId"></param>
		/// <param name="storageItem"></param>
		public static void PetStorageTake(Game game, int petIndex, byte bagId, PetStorageItemData storageItem)
		{
			// 送信
			PetStorageTakeItem operation = new PetStorageTakeItem();
			operation.PetIndex = petIndex;
			operation.BagId = bagId;
			operation.ItemId = storageItem.Id;
			operation.Location = storageItem.Location;
			game.SendOperation(operation.Code, operation.GetPacket(), true, Settings.OperationChannel, false);
		}

		/// <summary>
		/// ペットが倉庫にしまう
		/// </summary>
		/// <param name="game"></param>
		/// <param name="petIndex"></param>
		/// <param name="itemUuid"></param>
		public static void PetStoragePut(Game game, int petIndex, int itemUuid)
		{
			// 送信
			PetStoragePutItem operation = new PetStoragePutItem();
			operation.PetIndex = petIndex;
			operation.ItemUuid = itemUuid;
			game.SendOperation(operation.Code, operation.GetPacket(), true, Settings.OperationChannel, false);
		}

		/// <summary>
		/// 倉庫ソート
		/// </summary>
		/// <param name="game"></param>
		/// <param name="petIndex"></param>
		/// <param name="storagePageNo"></param>
		public static void PetStorageSort(Game game, int petIndex, byte storagePageNo)
		{
			// 送信
			PetStorageSortItem operation = new PetStorageSortItem();
			operation.PetIndex = petIndex;
			operation.StorageBagId = storagePageNo;
			game.SendOperation(operation.Code, operation.GetPacket(), true, Settings.OperationChannel, false);
		}

		/// <summary>
		/// 倉庫一括捨て
		/// </summary>
		/// <param name="game"></param>
		/// <param name="petIndex"></param>
		/// <param name="storageItems"></param>
		public static void PetStorageDiscard(Game game, int petIndex, PetStorageItemData[] storageItems)
		{
			// 送信
			PetStorageDiscardItem operation = new PetStorageDiscardItem();
			operation.PetIndex = petIndex;
			operation.List = storageItems;
			game.SendOperation(operation.Code, operation.GetPacket(), true, Settings.OperationChannel, false);
		}

		/// <summary>
		/// 倉庫アイテムのフラグ変更
		/// </summary>
		/// <param name="game"></param>
		/// <param name="petIndex"></param>
		/// <param name="storageItem"></param>
		/// <param name="itemUserFlag"></param>
		public static void PetStorageItemFlagChange(Game game, int petIndex, PetStorageItemData storageItem, byte itemUserFlag)
		{
			// 送信
			PetStorageItemFlagChange operation = new PetStorageItemFlagChange();
			operation.PetIndex = petIndex;
			operation.Location = storageItem.Location;
			operation.ItemId = storageItem.Id;
			operation.ItemUserFlag = itemUserFlag;

			game.SendOperation(operation.Code, operation.GetPacket(), true, Settings.OperationChannel, false);
		}
	}
}
