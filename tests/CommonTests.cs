/*
 * xUnit tests that turn each shared message or data class into its wire form with GetPacket,
 * GetValue or GetBinary. The constructor that takes that form then rebuilds it, and the tests
 * check that every field survives. CommonMessageTests goes through the messages one by one.
 * CommonRuleTests covers the shared rules: SubCode matching, required and optional keys, wrong
 * boxed types, compressed mail lists, saved versions, written pairs and truncated bytes. The tests
 * expect constructors to throw on bad input, while SetValue on an empty instance returns false and
 * clears IsValid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garnorex.Photon.Binary;
using Toram.Common;
using Toram.Common.Actions;
using Toram.Common.Communication;
using Toram.Common.Events.Communication;
using Toram.Common.Events.GameEvents.Collaboration.Rezero;
using Toram.Common.Events.MyHome;
using Toram.Common.Events.Room.GameEvent.Collaboration.Rezero;
using Toram.Common.Events.Systems;
using Toram.Common.GameEvents.Collaboration.Rezero;
using Toram.Common.Items;
using Toram.Common.Operations.Mail;
using Toram.Common.Operations.Main.Skill;
using Toram.Common.Operations.Rooms.GameEvent.Collaboration.Rezero;
using Toram.Common.Operations.Rooms.Lobby;
using Toram.Common.Operations.Xigncode;
using Toram.Common.Parameters;
using Toram.Common.Rooms;
using Toram.Common.Shops;
using Toram.Common.Trophies;
using Xunit;

/// <summary>
/// Each message goes to its wire form and is rebuilt on the receiver's side.
/// </summary>
public class CommonMessageTests
{
	/// <summary>
	/// Two count entries shared by several mail tests; xUnit compares dictionaries by contents, so
	/// a rebuilt copy matches.
	/// </summary>
	private static readonly Dictionary<int, int> Counts = new Dictionary<int, int> { { 1, 3 }, { 2, 5 } };

	[Fact]
	public void HashDataNestsAndRejectsBadInput()
	{
		// The second position holds -4, so the hash form must keep signed shorts and the list
		// order.
		var mist = new RezeroMistData { LocalId = 7, PositionList = new List<short[]> { new short[] { 1, 2, 3 }, new short[] { -4, 5, 6 } } };
		var back = new RezeroMistData(mist.GetValue());
		Assert.Equal(7, back.LocalId);
		Assert.Equal(new short[] { -4, 5, 6 }, back.PositionList[1]);

		// An empty hash must make the RezeroMistData constructor throw.
		Assert.ThrowsAny<Exception>(() => new RezeroMistData(new Dictionary<object, object>()));
		// A hash whose only entry, key 21, holds a plain int must make the MobListResponseData
		// constructor throw.
		Assert.ThrowsAny<Exception>(() => new MobListResponseData(new Dictionary<object, object> { { (byte)21, 5 } }));
	}

	[Theory]
	[InlineData(2)]
	[InlineData(300)]
	public void MobListKeepsEveryMob(int count)
	{
		// 300 goes past 255, the largest byte value, so the list length must not be limited to one
		// byte.
		var list = new MobListResponseData { MobList = Enumerable.Range(0, count).Select(_ => new MobResponseData()).ToArray() };
		Assert.Equal(count, new MobListResponseData(list.GetValue()).MobList.Length);
	}

	[Fact]
	public void SendMail()
	{
		// Every field gets a distinct value so that a dropped or swapped key shows up; ItemNum
		// comes back as a short.
		var send = new MailSend(new MailSend { ToAvatarUuid = 42, MailType = 2, TitleText = "t", BodyText = "b", ItemUuid = 9, ItemNum = 3 }.GetPacket());
		Assert.Equal((42, (byte)2, "t", "b", 9, (short)3), (send.ToAvatarUuid, send.MailType, send.TitleText, send.BodyText, send.ItemUuid, send.ItemNum));

		// ItemData instances are not compared, only the count of items rebuilt.
		var response = new MailSendResponse(new MailSendResponse { ItemList = new[] { new ItemData(), new ItemData() } }.GetPacket());
		Assert.Equal(2, response.ItemList.Length);
	}

	[Fact]
	public void MailboxPage()
	{
		// MailBoxType and Page each carry a distinct value, 1 and 4.
		var request = new GetMailbox(new GetMailbox { MailBoxType = 1, Page = 4 }.GetPacket());
		Assert.Equal((1, 4), (request.MailBoxType, request.Page));

		// Both count dictionaries and a two-mail list must survive one packet together.
		var response = new GetMailboxResponse(new GetMailboxResponse { MessageCount = Counts, DeliveryCount = Counts, MailList = new[] { new MailData(), new MailData() } }.GetPacket());
		Assert.Equal(Counts, response.MessageCount);
		Assert.Equal(Counts, response.DeliveryCount);
		Assert.Equal(2, response.MailList.Length);
	}

	[Fact]
	public void MailCheck()
	{
		// MailCheck has no fields checked; it only has to accept its own packet.
		Assert.True(new MailCheck(new MailCheck().GetPacket()).IsValid);
		Assert.Equal(Counts, new MailCheckResponse(new MailCheckResponse { MessageCount = Counts }.GetPacket()).MessageCount);
	}

	[Fact]
	public void ReceiveDelivery()
	{
		// UniqueId comes back as a long, 77L.
		Assert.Equal(77L, new MailReceiveDelivery(new MailReceiveDelivery { UniqueId = 77 }.GetPacket()).UniqueId);

		// RewardResponseData writes an empty hash, so only its presence after the round trip can
		// be checked.
		var response = new MailReceiveDeliveryResponse(new MailReceiveDeliveryResponse { DeliveryCount = Counts, MailList = new[] { new MailData() }, RewardData = new RewardResponseData() }.GetPacket());
		Assert.Equal(Counts, response.DeliveryCount);
		Assert.Single(response.MailList);
		Assert.NotNull(response.RewardData);
	}

	[Fact]
	public void MailState()
	{
		// Here UniqueId is an array of longs, unlike the single long in MailReceiveDelivery.
		var request = new MailChangeState(new MailChangeState { UniqueId = new long[] { 1, 2 }, State = 3 }.GetPacket());
		Assert.Equal(new long[] { 1, 2 }, request.UniqueId);
		Assert.Equal(3, request.State);

		// MailId is an array and State a byte, 1.
		var response = new MailChangeStateResponse(new MailChangeStateResponse { MessageCount = Counts, MailId = new long[] { 5 }, State = 1 }.GetPacket());
		Assert.Equal((Counts, (byte)1), (response.MessageCount, response.State));
		Assert.Equal(new long[] { 5 }, response.MailId);
	}

	[Fact]
	public void Notifications()
	{
		// Type is a byte and ToAvatarUuid an int.
		var mail = new NewMailEvent(new NewMailEvent { Type = 2, ToAvatarUuid = 11 }.GetPacket());
		Assert.Equal(((byte)2, 11), (mail.Type, mail.ToAvatarUuid));

		// The four trade counts get values 1 to 4, so each must land in its own field.
		var trade = new TradeLimitEvent(new TradeLimitEvent { TradeInNum = 1, TradeOutNum = 2, TradeInExtNum = 3, TradeOutExtNum = 4 }.GetPacket());
		Assert.Equal((1, 2, 3, 4), (trade.TradeInNum, trade.TradeOutNum, trade.TradeInExtNum, trade.TradeOutExtNum));
	}

	[Fact]
	public void AntiCheatHandshake()
	{
		// GetSeed, ValidateCookie's response and XigncodeViolateEvent are checked together with
		// their replies, as one exchange.
		Assert.True(new GetSeed(new GetSeed().GetPacket()).IsValid);
		var seed = new GetSeedResponse(new GetSeedResponse { Seed = "s", Interval = 30 }.GetPacket());
		Assert.Equal(("s", 30), (seed.Seed, seed.Interval));
		Assert.Equal("c", new ValidateCookie(new ValidateCookie { Cookie = "c" }.GetPacket()).Cookie);
		Assert.True(new ValidateCookieResponse(new ValidateCookieResponse { Result = true }.GetPacket()).Result);
		Assert.True(new XigncodeViolateEvent(new XigncodeViolateEvent().GetPacket()).IsValid);
	}

	[Fact]
	public void SkillReset()
	{
		// The skill list maps short keys to byte values and is compared by contents.
		var skills = new Dictionary<short, byte> { { 10, 2 } };
		Assert.Equal(5, new SkillFreeReset(new SkillFreeReset { ResetSkillID = 5 }.GetPacket()).ResetSkillID);
		// PrimaryStatusData and GameStatusData write an empty hash, so only being non-null after
		// rebuilding is checked.
		var free = new SkillFreeResetResponse(new SkillFreeResetResponse { SkillList = skills, PrimaryStatus = new PrimaryStatusData(), GameStatus = new GameStatusData() }.GetPacket());
		Assert.Equal(skills, free.SkillList);
		Assert.NotNull(free.PrimaryStatus);
		Assert.NotNull(free.GameStatus);

		// ResetSkillID and CompensNum use distinct values, 6 and 2.
		var compens = new SkillCompensReset(new SkillCompensReset { ResetSkillID = 6, CompensNum = 2 }.GetPacket());
		Assert.Equal((6, 2), (compens.ResetSkillID, compens.CompensNum));
		Assert.Equal(skills, new SkillCompensResetResponse(new SkillCompensResetResponse { SkillList = skills }.GetPacket()).SkillList);

		Assert.True(new SkillCompensInquiry(new SkillCompensInquiry().GetPacket()).IsValid);
		// Type and Value use distinct values, 1 and 9.
		var inquiry = new SkillCompensInquiryResponse(new SkillCompensInquiryResponse { Type = 1, Value = 9 }.GetPacket());
		Assert.Equal((1, 9), (inquiry.Type, inquiry.Value));
	}

	[Fact]
	public void RezeroLobby()
	{
		Assert.True(new RezeroRoomLobbyJoin(new RezeroRoomLobbyJoin().GetPacket()).IsValid);
		// RoomMemberData writes no bytes, so only the member count can come back; one array serves
		// all three responses.
		var members = new[] { new RoomMemberData(), new RoomMemberData() };
		var join = new RezeroRoomLobbyJoinResponse(new RezeroRoomLobbyJoinResponse { Setting = new RoomLobbySetting(), Members = members }.GetPacket());
		Assert.Equal((true, 2), (join.Setting != null, join.Members.Length));
		var cancel = new RezeroRoomLobbyJoinCancelResponse(new RezeroRoomLobbyJoinCancelResponse { Setting = new RoomLobbySetting(), Members = members }.GetPacket());
		Assert.Equal((true, 2), (cancel.Setting != null, cancel.Members.Length));
		var state = new RezeroRoomLobbyStateResponse(new RezeroRoomLobbyStateResponse { Setting = new RoomLobbySetting(), Members = members }.GetPacket());
		Assert.Equal((true, 2), (state.Setting != null, state.Members.Length));

		// Position is three shorts; EmergencyPositionData writes an empty hash and must still come
		// back non-null.
		var battle = new RezeroRoomLobbyBattleJoin(new RezeroRoomLobbyBattleJoin { Position = new short[] { 1, 2, 3 }, Rotation = 90, EmergencyPositionData = new EmergencyPositionData() }.GetPacket());
		Assert.Equal(new short[] { 1, 2, 3 }, battle.Position);
		Assert.Equal((90, true), (battle.Rotation, battle.EmergencyPositionData != null));
	}

	[Fact]
	public void RezeroMatchingAndRoomCheck()
	{
		// Same fields as the battle join, with different values, so the two messages cannot be
		// mixed up unnoticed.
		var start = new RezeroRoomMatchingStart(new RezeroRoomMatchingStart { Position = new short[] { 4, 5, 6 }, Rotation = 45, EmergencyPositionData = new EmergencyPositionData() }.GetPacket());
		Assert.Equal(new short[] { 4, 5, 6 }, start.Position);
		Assert.Equal((45, true), (start.Rotation, start.EmergencyPositionData != null));
		var matched = new RezeroRoomMatchingStartResponse(new RezeroRoomMatchingStartResponse { IsMatched = true, Setting = new RoomLobbySetting(), Members = new[] { new RoomMemberData() } }.GetPacket());
		Assert.Equal((true, 1), (matched.IsMatched, matched.Members.Length));

		Assert.True(new CheckRezeroRoom(new CheckRezeroRoom().GetPacket()).IsValid);
		// An empty member array must come back with length 0 rather than null, or reading Length
		// would throw.
		var check = new CheckRezeroRoomResponse(new CheckRezeroRoomResponse { Setting = new RoomLobbySetting(), Members = new RoomMemberData[0], IsFirstJoin = true }.GetPacket());
		Assert.Equal((true, 0), (check.IsFirstJoin, check.Members.Length));
	}

	[Fact]
	public void RezeroBattleEvents()
	{
		// TeamId is an int and Level a short; one mob must come back.
		var enter = new EnterRezeroField(new EnterRezeroField { TeamId = 2, Setting = new RaidRoomSetting(), BossFieldSettingData = new BossFieldSettingData(), MobList = new[] { new MobResponseData() }, Level = 80 }.GetPacket());
		Assert.Equal((2, (short)80, 1), (enter.TeamId, enter.Level, enter.MobList.Length));

		var start = new RezeroGameStartEvent { TimeLeft = 60, TargetDamge = 1000 };
		// The Code, 152, and the GameStart SubCode are checked on the sender before any packet is
		// built.
		Assert.Equal((152, (byte)RezeroCollaborationEventSubCode.GameStart), (start.Code, start.SubCode));
		start = new RezeroGameStartEvent(start.GetPacket());
		Assert.Equal((60, 1000), (start.TimeLeft, start.TargetDamge));

		var update = new RezeroMobUpdateEvent(new RezeroMobUpdateEvent
		{
			AttackType = 2, ActionState = 3, AttackPosType = 1, Position = new short[] { 1, 1, 1 }, MovePosition = new short[] { 2, 2, 2 },
			MistData = new RezeroMistData { LocalId = 4, PositionList = new List<short[]> { new short[] { 7, 8, 9 } } },
			ActionTime = 5, MobData = new MobResponseData(), TotalDamage = 600,
		}.GetPacket());
		// Each byte field gets a different value (2, 3, 1), so a swap between them fails.
		Assert.Equal(((byte)2, (byte)3, (byte)1, 5, 600), (update.AttackType, update.ActionState, update.AttackPosType, update.ActionTime, update.TotalDamage));
		Assert.Equal(new short[] { 2, 2, 2 }, update.MovePosition);
		// The nested mist data must keep both its LocalId and its position list after passing
		// through the outer packet.
		Assert.Equal(new short[] { 7, 8, 9 }, update.MistData.PositionList[0]);
		Assert.Equal(4, update.MistData.LocalId);
		Assert.NotNull(update.MobData);

		Assert.Equal(4, new RezeroMistEndEvent(new RezeroMistEndEvent { LocalId = 4 }.GetPacket()).LocalId);
		var ranks = new Dictionary<string, int> { { "a", 10 } };
		// ScriptRetval -1 checks a negative short; DamageRankList maps strings to ints and is
		// compared by contents.
		var end = new RezeroGameEndEvent(new RezeroGameEndEvent { GameEndType = 1, ScriptRetval = -1, Point = 5, FirstJoinPoint = 6, DamageRankList = ranks, TotalDamage = 7, BattleTime = 8 }.GetPacket());
		Assert.Equal(((byte)1, (short)-1, 5, 6, ranks, 7, 8), (end.GameEndType, end.ScriptRetval, end.Point, end.FirstJoinPoint, end.DamageRankList, end.TotalDamage, end.BattleTime));
		Assert.Equal(12, new RezeroLostScoreEvent(new RezeroLostScoreEvent { Value = 12 }.GetPacket()).Value);
		Assert.Equal(30, new RezeroBattleHeldEvent(new RezeroBattleHeldEvent { TimeLeft = 30 }.GetPacket()).TimeLeft);
		Assert.Equal(20, new RezeroBattleClosingEvent(new RezeroBattleClosingEvent { TimeLeft = 20 }.GetPacket()).TimeLeft);
		Assert.Equal(15, new RezeroMatchingStartEvent(new RezeroMatchingStartEvent { Time = 15 }.GetPacket()).Time);
	}

	[Fact]
	public void RezeroSavedProgress()
	{
		// RezeroEventData travels as bytes through GetBinary, not as a packet.
		var saved = new RezeroEventData(new RezeroEventData { BattleHeldId = 123456 }.GetBinary());
		Assert.True(saved.IsValid);
		Assert.Equal(123456, saved.BattleHeldId);
	}

	[Fact]
	public void SignboardWithItem()
	{
		// Gold -5 checks a negative value, and TargetNo 70000 a value above the 16-bit range of
		// 65535.
		var board = new SignboardData(new SignboardData { ItemId = 100, Item = new ItemData(), Gold = -5, TargetNo = 70000 }.GetBinary());
		Assert.True(board.IsValid);
		Assert.Equal((100, true, -5, 70000), (board.ItemId, board.Item != null, board.Gold, board.TargetNo));
	}

	[Fact]
	public void EnterMyHomeField()
	{
		// Data is a byte array and must keep its contents.
		var enter = new EnterMyHomeField(new EnterMyHomeField { AvatarUuid = 8, Version = 2, Data = new byte[] { 1, 2 } }.GetPacket());
		Assert.Equal((8, (byte)2), (enter.AvatarUuid, enter.Version));
		Assert.Equal(new byte[] { 1, 2 }, enter.Data);
	}
}

/// <summary>
/// The rules the messages rest on: SubCode, required and optional keys, compression, saved versions,
/// typed pairs and truncated bytes.
/// </summary>
public class CommonRuleTests
{
	[Fact]
	public void PacketOfAnotherSubCodeIsRefused()
	{
		// The test expects MailCheck to throw when given GetMailbox's packet.
		Assert.ThrowsAny<Exception>(() => new MailCheck(new GetMailbox().GetPacket()));

		var packet = new RezeroGameEndEvent { GameEndType = 1, ScriptRetval = 2 }.GetPacket();
		// Key 0xC8, which is 200, now holds the byte 9 in a RezeroGameEndEvent packet.
		packet[0xC8] = (byte)9;
		Assert.ThrowsAny<Exception>(() => new RezeroMistEndEvent(packet));
		var mistEnd = new RezeroMistEndEvent();
		// SetValue fails on this packet yet has already read LocalId 9, so after a false return
		// the fields cannot be relied on.
		Assert.False(mistEnd.SetValue(packet));
		Assert.False(mistEnd.IsValid);
		Assert.Equal(9, mistEnd.LocalId);
	}

	/// <summary>
	/// Each case gives a message, a key and a value; null removes the key, and any other value
	/// replaces it.
	/// </summary>
	public static IEnumerable<object[]> BrokenPackets()
	{
		// A required key missing.
		yield return new object[] { new NewMailEvent { Type = 1, ToAvatarUuid = 2 }, (byte)ParameterCode.ToAvatarUuid, null };
		// A required key of the wrong boxed type.
		yield return new object[] { new EnterRezeroField { Setting = new RaidRoomSetting(), BossFieldSettingData = new BossFieldSettingData(), MobList = new MobResponseData[0] }, (byte)29, 29 };
		// An optional key present with the wrong type.
		yield return new object[] { new RezeroRoomLobbyStateResponse(), (byte)2, 5 };
		// A nested class that can't be read.
		yield return new object[] { new RezeroMobUpdateEvent(), (byte)0xC7, new Dictionary<object, object>() };
	}

	[Theory]
	[MemberData(nameof(BrokenPackets))]
	public void BrokenPacketLeavesTheMessageInvalid(Garnorex.Photon.Packet.PacketBase message, byte key, object value)
	{
		var packet = message.GetPacket();
		// Setting through the indexer adds the key when it is missing, as in the optional-key
		// case.
		if (value == null) { packet.Remove(key); } else { packet[key] = value; }

		// A fresh instance of the same runtime type is made through its parameterless constructor,
		// so SetValue is tested without going through the throwing constructor.
		var receiver = (Garnorex.Photon.Packet.PacketBase)Activator.CreateInstance(message.GetType());
		Assert.False(receiver.SetValue(packet));
		Assert.False(receiver.IsValid);
	}

	[Fact]
	public void AbsentOptionalFieldsStayDefault()
	{
		// Only AttackPosType is set: absent value fields come back 0 and absent reference fields
		// null.
		var update = new RezeroMobUpdateEvent(new RezeroMobUpdateEvent { AttackPosType = 2 }.GetPacket());
		Assert.Equal((0, 0, (byte)2, 0, 0), (update.AttackType, update.ActionState, update.AttackPosType, update.ActionTime, update.TotalDamage));
		Assert.Null(update.Position);
		Assert.Null(update.MistData);
		Assert.Null(update.MobData);

		var end = new RezeroGameEndEvent(new RezeroGameEndEvent { GameEndType = 2 }.GetPacket());
		Assert.Equal((0, 0, 0, 0), (end.Point, end.FirstJoinPoint, end.TotalDamage, end.BattleTime));
		Assert.Null(end.DamageRankList);

		// Without Data set, Data comes back null, not an empty array.
		var home = new EnterMyHomeField(new EnterMyHomeField { AvatarUuid = 1 }.GetPacket());
		Assert.Null(home.Data);

		// A response with nothing set leaves both Setting and Members null.
		var join = new RezeroRoomLobbyJoinResponse(new RezeroRoomLobbyJoinResponse().GetPacket());
		Assert.Null(join.Setting);
		Assert.Null(join.Members);
	}

	[Theory]
	[InlineData(0, null)]
	[InlineData(1, 1)]
	[InlineData(5, 5)]
	public void CompressedMailListsKeepTheirMails(int sent, int? received)
	{
		var mails = Enumerable.Range(0, sent).Select(_ => new MailData()).ToArray();
		var packet = new MailReceiveDeliveryResponse { MailList = mails }.GetPacket();
		// The list goes under key Data, 199, only when at least one mail was sent.
		Assert.Equal(sent != 0, packet.ContainsKey((byte)ParameterKeyCode.Data));
		Assert.Equal(received, new GetMailboxResponse(new GetMailboxResponse { MailList = mails }.GetPacket()).MailList?.Length);
		// The packet checked above is rebuilt directly, so the key test and the list length come
		// from the same bytes.
		Assert.Equal(received, new MailReceiveDeliveryResponse(packet).MailList?.Length);
	}

	[Fact]
	public void SavedProgressOfAnotherVersionIsReset()
	{
		var bytes = new RezeroEventData { BattleHeldId = 55 }.GetBinary();
		// Flipping the lowest bit of byte 3 must leave the data valid but reset BattleHeldId to 0
		// instead of rejecting it.
		bytes[3] ^= 1;
		var data = new RezeroEventData(bytes);
		Assert.True(data.IsValid);
		Assert.Equal(0, data.BattleHeldId);
	}

	[Fact]
	public void SavedProgressThatCannotBeReadIsInvalidWithItsMessage()
	{
		var bytes = new RezeroEventData { BattleHeldId = 55 }.GetBinary();
		// Setting byte 5 to 9 must make reading fail with an error message that starts with
		// "Err:".
		bytes[5] = 9;
		var unknownCode = new RezeroEventData(bytes);
		Assert.False(unknownCode.IsValid);
		Assert.StartsWith("Err:", unknownCode.GetErrorMessage());

		// Two bytes are too few to read, so the object is invalid and carries a non-empty message.
		var truncated = new RezeroEventData(bytes.Take(2).ToArray());
		Assert.False(truncated.IsValid);
		Assert.NotEmpty(truncated.GetErrorMessage());
	}

	[Fact]
	public void SignboardWritesOnlyItsSetPairs()
	{
		var board = new SignboardData { Gold = 300 };
		var bytes = board.GetBinary();
		// With only Gold set, the first byte is 1; unset fields read back as 0 or null.
		Assert.Equal(1, bytes[0]);
		var back = new SignboardData(bytes);
		Assert.Equal((0, null, 300, 0), (back.ItemId, back.Item, back.Gold, back.TargetNo));
		// A board with nothing set writes the single byte 0.
		Assert.Equal(new byte[] { 0 }, new SignboardData().GetBinary());
	}

	[Fact]
	public void TruncatedBytesAreInvalidOrThrowWhereIsThrow()
	{
		var bytes = new SignboardData { ItemId = 1, Item = new ItemData(), Gold = 2 }.GetBinary();
		// Dropping the last byte makes the constructor report failure through IsValid and a
		// message, not through an exception.
		var cut = bytes.Take(bytes.Length - 1).ToArray();
		var board = new SignboardData(cut);
		Assert.False(board.IsValid);
		Assert.NotEmpty(board.GetErrorMessage());

		var list = BinaryBase.GetBinary(new[] { new SignboardData { Gold = 2 } });
		Assert.Single(BinaryBase.GetArray<SignboardData>(list));
		// The static GetArray throws on the same kind of cut, while the constructor above only
		// marks the object invalid.
		Assert.ThrowsAny<Exception>(() => BinaryBase.GetArray<SignboardData>(list.Take(list.Length - 1).ToArray()));
	}
}
