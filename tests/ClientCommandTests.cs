/*
 * xUnit tests that call the client's command helpers through a Game bound to a
 * GameServerConnection. That connection records every SendOperation call. Each recorded parameter
 * dictionary is then rebuilt into the server-side request type, and the tests compare its fields
 * with what was passed in. xUnit builds a new class instance for each test, so the recorded list
 * starts empty every time. Received reads only the newest operation, so each check must come right
 * after the call it verifies and before the next call.
 */
using System;
using System.Collections.Generic;
using Stubs;
using Toram.Client;
using Toram.Client.Command;
using Toram.Common;
using Toram.Common.Operations;
using Toram.Common.Operations.DailyQuest;
using Toram.Common.Operations.Main.MyHome;
using Toram.Common.Operations.Main.Pet;
using Toram.Common.Operations.Main.PetStorage;
using Xunit;

public class ClientCommandTests
{
	private readonly GameServerConnection server = new GameServerConnection();
	private readonly Game game;

	public ClientCommandTests()
	{
		// 7001 is the AvatarUuid the tests expect to find in every request that carries one.
		game = new Game(server) { AvatarUuid = 7001 };
	}

	// Rebuilds, as the server would, the request from the last operation that reached the stand-in.
	private T Received<T>(Func<Dictionary<byte, object>, T> rebuild) where T : OperationRequestBase
	{
		// ^1 picks the last recorded operation; with none recorded, the list indexer throws
		// ArgumentOutOfRangeException.
		var operation = server.Operations[^1];
		// Every client request is expected to go reliable, on Settings.OperationChannel and
		// unencrypted. A helper that sends any other way fails here, before its fields are looked
		// at.
		Assert.True(operation.SendReliable);
		Assert.Equal(Settings.OperationChannel, operation.ChannelId);
		Assert.False(operation.Encrypt);
		var request = rebuild(operation.Parameters);
		// The sent code must equal the Code of the type the test rebuilds into. This catches a
		// helper that sends under the wrong operation even when the fields happen to parse.
		Assert.Equal(operation.Code, request.Code);
		return request;
	}

	[Fact]
	public void DailyQuests()
	{
		DailyQuestOperations.GetQuestList(game);
		Assert.Equal(7001, Received(p => new GetDailyQuestList(p)).AvatarUuid);
		DailyQuestOperations.GetRecordList(game);
		Assert.Equal(7001, Received(p => new GetDailyQuestRecord(p)).AvatarUuid);
		DailyQuestOperations.CheckReward(game, 42);
		var reward = Received(p => new DailyQuestCheckReward(p));
		Assert.Equal((7001, 42), (reward.AvatarUuid, reward.EventId));
	}

	[Fact]
	public void SpecialQuests()
	{
		SpecialQuestOperations.GetQuestList(game);
		Assert.Equal(7001, Received(p => new GetSpecialQuestList(p)).AvatarUuid);
		SpecialQuestOperations.GetRecordList(game);
		Assert.Equal(7001, Received(p => new GetSpecialQuestRecord(p)).AvatarUuid);
		// 1L << 40 is 1099511627776, far above int's range, so the id must travel as a long
		// without being cut.
		SpecialQuestOperations.CheckReward(game, 1L << 40);
		var reward = Received(p => new SpecialQuestCheckReward(p));
		Assert.Equal((7001, 1L << 40), (reward.AvatarUuid, reward.SpecialQuestId));
		SpecialQuestOperations.Purchase(game, 5L);
		// Purchase is expected to send the same SpecialQuestCheckReward request, with its id in
		// SpecialQuestId.
		var purchase = Received(p => new SpecialQuestCheckReward(p));
		Assert.Equal((7001, 5L), (purchase.AvatarUuid, purchase.SpecialQuestId));
	}

	[Fact]
	public void MyHome()
	{
		MyHomeOperation.EnterHome(game);
		// Received already checks the code against MyHomeEnter's; this line also pins it to
		// OperationCode.MyHome.
		Assert.Equal(OperationCode.MyHome, Received(p => new MyHomeEnter(p)).Code);
		MyHomeOperation.LeaveHome(game);
		Assert.Equal(OperationCode.MyHome, Received(p => new MyHomeLeave(p)).Code);
	}

	[Fact]
	public void Pets()
	{
		PetOperations.PetGetList(game);
		Assert.Equal(7001, Received(p => new PetGetList(p)).AvatarUuid);
		PetOperations.PetRemove(game, 3);
		var remove = Received(p => new RemovePet(p));
		Assert.Equal((7001, 3), (remove.AvatarUuid, remove.PetIndex));
		PetOperations.PetBattle(game, 4);
		var battle = Received(p => new ChangePet(p));
		// Battle and retreat both send ChangePet and differ only in Use, true here and false
		// below.
		Assert.Equal((7001, 4, true), (battle.AvatarUuid, battle.PetIndex, battle.Use));
		PetOperations.PetRetreat(game, 5);
		var retreat = Received(p => new ChangePet(p));
		Assert.Equal((7001, 5, false), (retreat.AvatarUuid, retreat.PetIndex, retreat.Use));
		PetOperations.PetUnsetNew(game, 6);
		var flag = Received(p => new ChangePetFlag(p));
		// PetUnsetNew is expected to send the New flag as a byte in ChangePetFlag.
		Assert.Equal((7001, 6, (byte)PetFlagEnum.New), (flag.AvatarUuid, flag.PetIndex, flag.Flag));
	}

	[Fact]
	public void PetStorage()
	{
		var item = new PetStorageItemData { Id = 9100, Location = 12 };
		PetOperations.PetStorageList(game);
		// No field is read here; Received still checks the delivery settings and the code.
		Received(p => new PetStorageGetList(p));
		PetOperations.PetStorageGetItem(game, 2);
		Assert.Equal(2, Received(p => new PetStorageGetItems(p)).PetIndex);
		PetOperations.PetStorageTake(game, 2, 1, item);
		var take = Received(p => new PetStorageTakeItem(p));
		// Take copies the item's Id into ItemId and its Location into Location; BagId 1 travels as
		// a byte.
		Assert.Equal((2, (byte)1, 9100, (byte)12), (take.PetIndex, take.BagId, take.ItemId, take.Location));
		PetOperations.PetStoragePut(game, 2, 555);
		var put = Received(p => new PetStoragePutItem(p));
		Assert.Equal((2, 555), (put.PetIndex, put.ItemUuid));
		PetOperations.PetStorageSort(game, 2, 3);
		var sort = Received(p => new PetStorageSortItem(p));
		Assert.Equal((2, (byte)3), (sort.PetIndex, sort.StorageBagId));
		PetOperations.PetStorageDiscard(game, 2, new[] { item, new PetStorageItemData { Id = 9200, Location = 13 } });
		var discard = Received(p => new PetStorageDiscardItem(p));
		Assert.Equal(2, discard.PetIndex);
		// Both discarded items must come back in the order they were passed, as Id and Location
		// pairs.
		Assert.Equal(new[] { (9100, (byte)12), (9200, (byte)13) }, Array.ConvertAll(discard.List, d => (d.Id, d.Location)));
		PetOperations.PetStorageItemFlagChange(game, 2, item, 4);
		var change = Received(p => new PetStorageItemFlagChange(p));
		// The item's Location and Id are carried beside the new user flag 4.
		Assert.Equal((2, (byte)12, 9100, (byte)4), (change.PetIndex, change.Location, change.ItemId, change.ItemUserFlag));
	}

	[Fact]
	public void RequestLackingAFieldIsRejected()
	{
		PetOperations.PetRemove(game, 3);
		var packet = server.Operations[^1].Parameters;
		// The dictionary is the same object the connection recorded, so this removes the key from
		// the recorded operation itself.
		packet.Remove(200); // PetIndex
		// Assert.Throws matches the exact type, so the constructor must throw plain Exception and
		// not a subclass.
		Assert.Throws<Exception>(() => new RemovePet(packet));
		var request = new RemovePet();
		// SetValue on an empty instance reports the same failure by returning false and clearing
		// IsValid, without throwing.
		Assert.False(request.SetValue(packet));
		Assert.False(request.IsValid);
	}
}
