/*
 * Checks that GM command payloads, the GmCommand envelope and GmCommandResponse survive
 * serialization unchanged. Row builds each payload row from the sent object, a rebuild delegate
 * and a projection of its fields. When the theory runs, the payload is turned into a dictionary
 * with GetValue, usually wrapped in a GmCommand and passed through GetPacket, then rebuilt and
 * projected again. AssertSame compares the two projections, so any field that is dropped, remapped
 * or loses bits makes its row fail. Separate facts cover the envelope and response directly,
 * inputs missing required keys, and two payloads whose rebuilt value is expected to differ from or
 * fill in for what was sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garnorex.Photon.UnityHash;
using Toram.Common.Items;
using Toram.Common.Orbs;
using Toram.Common.Parameters;
using Toram.Gm;
using Toram.Gm.Commons;
using Toram.Gm.Operations;
using Xunit;

/// <summary>
/// A GM command carries a payload's GetValue() as GmCommand.CommandData with CommandId = the payload's Code;
/// the server rebuilds GmCommand from its packet and the payload from CommandData.
/// </summary>
public class GmOperationsTests
{
	/// <summary>
	/// Equal to 2^40, or 1,099,511,627,776, which lies above the 32-bit range, so a pet uuid that
	/// lost its upper bits in transit would not match the sent value.
	/// </summary>
	private const long PetUuid = 1L << 40;

	/// <summary>
	/// Performs a full envelope round trip. The payload's dictionary becomes the command data, the
	/// command is packed with GetPacket and unpacked by the GmCommand packet constructor, and
	/// rebuild turns the received command data back into a payload of the same type. Callers get
	/// only the rebuilt payload; the envelope fields are checked here.
	/// </summary>
	private static T Send<T>(T payload, Func<Dictionary<object, object>, T> rebuild) where T : UnityHashBase
	{
		// CommandId is taken from the payload's Code, following the rule in the class summary; the
		// avatar id 77 is compared after the trip.
		var command = new GmCommand { AvatarUuid = 77, CommandId = payload.Code, CommandData = payload.GetValue() };
		var received = new GmCommand(command.GetPacket());
		// A mismatch in the envelope fails the test here, before the payload fields are ever
		// compared.
		Assert.Equal((77, payload.Code), (received.AvatarUuid, received.CommandId));
		return rebuild(received.CommandData);
	}

	/// <summary>
	/// A row: one payload, named by its class, and a run that gives its fields as sent and as rebuilt.
	/// </summary>
	public sealed class Case
	{
		/// <summary>
		/// The payload's type name, which ToString returns so that each theory row is shown under
		/// that name.
		/// </summary>
		public string Name;
		/// <summary>
		/// Yields two field arrays: index 0 from the sent payload and index 1 from the rebuilt one.
		/// </summary>
		public Func<object[][]> Run;
		public override string ToString() { return Name; }
	}

	/// <summary>
	/// The payload travels inside a GmCommand unless asCommand is false.
	/// </summary>
	private static object[] Row<T>(T sent, Func<Dictionary<object, object>, T> rebuild, Func<T, object[]> fields = null, bool asCommand = true) where T : UnityHashBase
	{
		// With no projection, both arrays are empty and therefore equal. A field-less payload such
		// as GmMissionGiveUp thus only proves that packing and rebuilding raise no exception and,
		// through Send, that the envelope fields survive.
		fields = fields ?? (_ => new object[0]);
		// The work is deferred inside a delegate, so serialization and rebuilding happen when the
		// theory executes, not while MemberData is enumerated. With asCommand false, the payload's
		// own dictionary goes straight to rebuild and no GmCommand is involved.
		Func<object[][]> run = () => new[] { fields(sent), fields(asCommand ? Send(sent, rebuild) : rebuild(sent.GetValue())) };
		// MemberData needs each row as an object array of theory arguments; here the single
		// argument is the Case.
		return new object[] { new Case { Name = typeof(T).Name, Run = run } };
	}

	/// <summary>
	/// Requires the sent and rebuilt projections to be equal. xUnit compares the arrays element by
	/// element, and it compares nested arrays or dictionaries such as Position, CapId or Params by
	/// their contents.
	/// </summary>
	private static void AssertSame(Case payload)
	{
		var result = payload.Run();
		Assert.Equal(result[0], result[1]);
	}

	[Fact]
	public void EnvelopeAndResponse()
	{
		// Tests the envelope with a raw one-entry dictionary instead of a payload.
		var data = new Dictionary<object, object> { { (byte)1, 2 } };
		var command = new GmCommand(new GmCommand { AvatarUuid = 9, CommandId = 4, CommandData = data }.GetPacket());
		Assert.Equal((9, (byte)4, data), (command.AvatarUuid, command.CommandId, command.CommandData));
		// When CommandData is never set, the rebuilt command is expected to report it as null
		// rather than as an empty dictionary.
		Assert.Null(new GmCommand(new GmCommand { AvatarUuid = 9, CommandId = 4 }.GetPacket()).CommandData);

		// Every response field is filled, and each list gets a different length so that the counts
		// below can tell them apart.
		var sent = new GmCommandResponse
		{
			AvatarUuid = 9, CommandId = 4, Level = 120, Gold = 50000, StatusPoint = 3, SkillPoint = 2, ScenarioProgress = 700,
			MissionId = 88, SkillList = new Dictionary<short, byte> { { 101, 5 } }, ComboPoint = 6, Value = 11,
			Params = new Dictionary<object, object> { { (byte)3, 4 } }, Position = new short[] { 1, 2, 3 }, ChannelId = 7,
			TrophyData = new byte[] { 1, 0, 1 },
			ItemList = new[] { new ItemData(), new ItemData() },
			OrbItemList = new[] { new OrbItemData(), new OrbItemData(), new OrbItemData() },
			OrbEquipList = new[] { new OrbEquipItemData() },
			MaterialList = new[] { new MaterialData(), new MaterialData() },
			ContinuousTime = new TimeData(), TotalTime = new TimeData(), ProficiencyData = new ProficiencyData(),
		};
		// Responses make a single trip through GetPacket, without a GmCommand around them.
		var back = new GmCommandResponse(sent.GetPacket());
		// The scalar fields are compared in one tuple; the casts give the expected elements the
		// same types as the received fields, so the two tuples can be equal.
		Assert.Equal((9, (byte)4, (short)120, 50000, (short)3, (short)2, 700, 88, (byte)6, 11, (byte)7),
			(back.AvatarUuid, back.CommandId, back.Level, back.Gold, back.StatusPoint, back.SkillPoint, back.ScenarioProgress,
			back.MissionId, back.ComboPoint, back.Value, back.ChannelId));
		// The dictionaries and arrays in the next lines are compared by content rather than by
		// reference.
		Assert.Equal(sent.SkillList, back.SkillList);
		Assert.Equal(sent.Params, back.Params);
		Assert.Equal(sent.Position, back.Position);
		Assert.Equal(sent.TrophyData, back.TrophyData);
		// Lists of default items are checked only by length: 2, 3, 1 and 2, as built above. This
		// catches lost or duplicated entries but not changes to item contents.
		Assert.Equal(new[] { 2, 3, 1, 2 }, new[] { back.ItemList.Length, back.OrbItemList.Length, back.OrbEquipList.Length, back.MaterialList.Length });
		// The nested time and proficiency objects only have to come back non-null; their contents
		// are not compared.
		Assert.All(new object[] { back.ContinuousTime, back.TotalTime, back.ProficiencyData }, Assert.NotNull);
	}

	/// <summary>
	/// Rows for payloads that grant resources, items or pets. GmGetItem's nested ItemData is
	/// projected to a presence flag, so only its presence is compared.
	/// </summary>
	public static IEnumerable<object[]> Grants => new[]
	{
		Row(new GmGetItem { ItemId = 4660, ItemNum = 3, ItemData = new ItemData() }, d => new GmGetItem(d), p => new object[] { p.ItemId, p.ItemNum, p.ItemData != null }),
		Row(new GmGetGold { Gold = 5000 }, d => new GmGetGold(d), p => new object[] { p.Gold }),
		Row(new GmGetStatusPoint { StatusPoint = 12 }, d => new GmGetStatusPoint(d), p => new object[] { p.StatusPoint }),
		Row(new GmGetSkillPoint { SkillPoint = 7 }, d => new GmGetSkillPoint(d), p => new object[] { p.SkillPoint }),
		Row(new GmGetOrbShard { OrbShard = 99 }, d => new GmGetOrbShard(d), p => new object[] { p.OrbShard }),
		Row(new GmGetTicket { Ticket = 4 }, d => new GmGetTicket(d), p => new object[] { p.Ticket }),
		Row(new GmGetTicketPiece { TicketPiece = 6 }, d => new GmGetTicketPiece(d), p => new object[] { p.TicketPiece }),
		Row(new GmGetOrbItem { ItemId = 70001, ItemNum = 2 }, d => new GmGetOrbItem(d), p => new object[] { p.ItemId, p.ItemNum }),
		Row(new GmGetOrbCostume { ItemId = 80001, CapId = new short[] { 1, 2 }, CapVal = new byte[] { 3, 4 }, ChangeModelId = 900 }, d => new GmGetOrbCostume(d), p => new object[] { p.ItemId, p.CapId, p.CapVal, p.ChangeModelId }),
		Row(new GmGetGemShard { GemShard = 30 }, d => new GmGetGemShard(d), p => new object[] { p.GemShard }),
		Row(new GmGetStarGem { SkillId = 310, SkillLv = 5 }, d => new GmGetStarGem(d), p => new object[] { p.SkillId, p.SkillLv }),
		Row(new GmGetFoodPoint { Point = 250 }, d => new GmGetFoodPoint(d), p => new object[] { p.Point }),
		Row(new GmGetGuildPoint { GuildId = 41, GuildPoint = 1200 }, d => new GmGetGuildPoint(d), p => new object[] { p.GuildId, p.GuildPoint }),
		Row(new GmGetHouseBlackKnightGold { Gold = 777 }, d => new GmGetHouseBlackKnightGold(d), p => new object[] { p.Gold }),
		Row(new GmGetPet { PetId = 15, PetNum = 2 }, d => new GmGetPet(d), p => new object[] { p.PetId, p.PetNum }),
	};

	/// <summary>
	/// One theory run per Grants row.
	/// </summary>
	[Theory, MemberData(nameof(Grants))]
	public void GrantsRebuild(Case payload) { AssertSame(payload); }

	/// <summary>
	/// Rows for level, skill, progress and slot changes. These include GmMissionGiveUp and
	/// GmResetTrophy with no fields, and GmTest, whose Params dictionary holds a string value.
	/// </summary>
	public static IEnumerable<object[]> CharacterProgress => new[]
	{
		Row(new GmUpdateLevel { Level = 150 }, d => new GmUpdateLevel(d), p => new object[] { p.Level }),
		Row(new GmUpdateExtraLevel { ExtraLevel = 250 }, d => new GmUpdateExtraLevel(d), p => new object[] { p.ExtraLevel }),
		Row(new GmSkillLearning { SkillTreeType = 3, SkillTreeLevel = 10 }, d => new GmSkillLearning(d), p => new object[] { p.SkillTreeType, p.SkillTreeLevel }),
		Row(new GmChangeProgress { ScenarioProgress = 5001 }, d => new GmChangeProgress(d), p => new object[] { p.ScenarioProgress }),
		Row(new GmChangeAccountProgress { AccountProgress = 12 }, d => new GmChangeAccountProgress(d), p => new object[] { p.AccountProgress }),
		Row(new GmUpdateComboPoint { ComboPoint = 8 }, d => new GmUpdateComboPoint(d), p => new object[] { p.ComboPoint }),
		Row(new GmUpdateComboExp { ComboExp = 3000 }, d => new GmUpdateComboExp(d), p => new object[] { p.ComboExp }),
		Row(new GmGreed { Luck = 255 }, d => new GmGreed(d), p => new object[] { p.Luck }),
		Row(new GmSetProficiency { Type = 2, Value = 4000 }, d => new GmSetProficiency(d), p => new object[] { p.Type, p.Value }),
		Row(new GmMissionGiveUp(), d => new GmMissionGiveUp(d)),
		Row(new GmLoginRollback { Day = 3 }, d => new GmLoginRollback(d), p => new object[] { p.Day }),
		Row(new GmResetTrophy(), d => new GmResetTrophy(d)),
		Row(new GmGenericFlagInit { FlagId = 9 }, d => new GmGenericFlagInit(d), p => new object[] { p.FlagId }),
		Row(new GmAddItemBagSlot { AddItemBagSlotNum = 20 }, d => new GmAddItemBagSlot(d), p => new object[] { p.AddItemBagSlotNum }),
		Row(new GmAddParameterSlot { AddParameterSlotNum = 2 }, d => new GmAddParameterSlot(d), p => new object[] { p.AddParameterSlotNum }),
		Row(new GmTest { TestCode = 4, Params = new Dictionary<byte, object> { { 1, "a" } } }, d => new GmTest(d), p => new object[] { p.TestCode, p.Params }),
	};

	/// <summary>
	/// One theory run per CharacterProgress row.
	/// </summary>
	[Theory, MemberData(nameof(CharacterProgress))]
	public void CharacterProgressRebuild(Case payload) { AssertSame(payload); }

	/// <summary>
	/// Warp, player-control and room rows. GmForcedWarp2's position includes a negative coordinate.
	/// The last row sets asCommand to false and projects each avatar to a tuple of uuid, name,
	/// guild id and guild name. Its uuids 100, 101 and 102 come from the Select index, and its
	/// names use non-Latin as well as Latin script.
	/// </summary>
	public static IEnumerable<object[]> Movement => new[]
	{
		Row(new GmWarp { FieldId = 1010, LocationId = 3, RoomType = 2, RoomId = 4, ChannelId = 6 }, d => new GmWarp(d), p => new object[] { p.FieldId, p.LocationId, p.RoomType, p.RoomId, p.ChannelId }),
		Row(new GmWarpPosition { FieldId = 1020, RoomType = 1, RoomId = 2, ChannelId = 3, Position = new short[] { 10, 20, 30 } }, d => new GmWarpPosition(d), p => new object[] { p.FieldId, p.RoomType, p.RoomId, p.ChannelId, p.Position }),
		Row(new GmForcedWarp2 { ArchetypeId = 500, FieldId = 1030, RoomType = 1, RoomId = 5, ChannelId = 9, Position = new short[] { -1, 2, 3 } }, d => new GmForcedWarp2(d), p => new object[] { p.ArchetypeId, p.FieldId, p.RoomType, p.RoomId, p.ChannelId, p.Position }),
		Row(new GmCallUser { TargetArchetypeId = 501 }, d => new GmCallUser(d), p => new object[] { p.TargetArchetypeId }),
		Row(new GmGetUserLocation { TargetArchetypeId = 502 }, d => new GmGetUserLocation(d), p => new object[] { p.TargetArchetypeId }),
		Row(new GmKickout { TargetArchetypeId = 503 }, d => new GmKickout(d), p => new object[] { p.TargetArchetypeId }),
		Row(new GmInvisible { IsInvisible = true }, d => new GmInvisible(d), p => new object[] { p.IsInvisible }),
		Row(new GmWatch { IsWatch = true, ArchetypeId = 504 }, d => new GmWatch(d), p => new object[] { p.IsWatch, p.ArchetypeId }),
		Row(new GmRoomRandom { IsRandom = true }, d => new GmRoomRandom(d), p => new object[] { p.IsRandom }),
		Row(new GMSetDungeonFloor { FloorDepth = 12, TargetType = 2 }, d => new GMSetDungeonFloor(d), p => new object[] { p.FloorDepth, p.TargetType }),
		Row(new GmBossRoomList { FieldId = 1040, RoomId = 7 }, d => new GmBossRoomList(d), p => new object[] { p.FieldId, p.RoomId }),
		Row(new GmBossRoomEnter { RoomUuid = 9001 }, d => new GmBossRoomEnter(d), p => new object[] { p.RoomUuid }),
		Row(new GmMiniGameEnter { FieldId = 1050, MemberMax = 4, EmergencyPositionData = new EmergencyPositionData() }, d => new GmMiniGameEnter(d), p => new object[] { p.FieldId, p.MemberMax, p.EmergencyPositionData != null }),
		Row(new FieldChannelAvatarListData
		{
			AvatarList = new[] { ("アリス", 0, ""), ("Bob", 41, "Knights"), ("Carol", 42, "ギルド") }
				.Select((n, i) => new FieldChannelAvatarData { AvatarUuid = 100 + i, UserName = n.Item1, GuildId = n.Item2, GuildName = n.Item3 }).ToArray(),
		}, d => new FieldChannelAvatarListData(d), p => p.AvatarList.Select(a => (object)(a.AvatarUuid, a.UserName, a.GuildId, a.GuildName)).ToArray(), false),
	};

	/// <summary>
	/// One theory run per Movement row.
	/// </summary>
	[Theory, MemberData(nameof(Movement))]
	public void MovementAndPlayerControlRebuild(Case payload) { AssertSame(payload); }

	/// <summary>
	/// The pet rows share the PetUuid constant, so each row that carries a uuid checks the full
	/// 64-bit value. GmPetDelete and GmPetIgnoringSatiety are sent with no fields.
	/// </summary>
	public static IEnumerable<object[]> Pets => new[]
	{
		Row(new GmPetAffinity { PetUuid = PetUuid, Affinity = 80 }, d => new GmPetAffinity(d), p => new object[] { p.PetUuid, p.Affinity }),
		Row(new GmPetDelete(), d => new GmPetDelete(d)),
		Row(new GmPetIgnoringSatiety(), d => new GmPetIgnoringSatiety(d)),
		Row(new GmPetLevelUp { PetUuid = PetUuid, Level = 30 }, d => new GmPetLevelUp(d), p => new object[] { p.PetUuid, p.Level }),
		Row(new GmPetReset { PetUuid = PetUuid }, d => new GmPetReset(d), p => new object[] { p.PetUuid }),
		Row(new GmPetSkillAddExp { PetUuid = PetUuid, SkillNo = 1, Exp = 500 }, d => new GmPetSkillAddExp(d), p => new object[] { p.PetUuid, p.SkillNo, p.Exp }),
		Row(new GmPetSkillInitLevel { PetUuid = PetUuid, SkillNo = 2, InitLevel = 1 }, d => new GmPetSkillInitLevel(d), p => new object[] { p.PetUuid, p.SkillNo, p.InitLevel }),
		Row(new GmPetSkillLearning { PetUuid = PetUuid, SkillNo = 3, SkillId = 1200, MotionId = 4 }, d => new GmPetSkillLearning(d), p => new object[] { p.PetUuid, p.SkillNo, p.SkillId, p.MotionId }),
		Row(new GmPetSkillSwap { PetUuid = PetUuid, Location = 1, SwapLocation = 2 }, d => new GmPetSkillSwap(d), p => new object[] { p.PetUuid, p.Location, p.SwapLocation }),
		Row(new GmPetStamina { PetUuid = PetUuid, Stamina = 60 }, d => new GmPetStamina(d), p => new object[] { p.PetUuid, p.Stamina }),
		Row(new GmPetTrain { PetUuid = PetUuid, Train = 5 }, d => new GmPetTrain(d), p => new object[] { p.PetUuid, p.Train }),
	};

	/// <summary>
	/// One theory run per Pets row.
	/// </summary>
	[Theory, MemberData(nameof(Pets))]
	public void PetsRebuild(Case payload) { AssertSame(payload); }

	/// <summary>
	/// Housing rows. GmHouseInitialize carries no fields, so only its round trip without an
	/// exception is checked.
	/// </summary>
	public static IEnumerable<object[]> Housing => new[]
	{
		Row(new GmHouseInitialize(), d => new GmHouseInitialize(d)),
		Row(new GmHouseInitializeObject { Type = 3 }, d => new GmHouseInitializeObject(d), p => new object[] { p.Type }),
		Row(new GmHouseListAnchor { TargetArchetypeId = 600 }, d => new GmHouseListAnchor(d), p => new object[] { p.TargetArchetypeId }),
		Row(new GmHouseGetObject { ObjId = 700, Num = 5 }, d => new GmHouseGetObject(d), p => new object[] { p.ObjId, p.Num }),
	};

	/// <summary>
	/// One theory run per Housing row.
	/// </summary>
	[Theory, MemberData(nameof(Housing))]
	public void HousingRebuild(Case payload) { AssertSame(payload); }

	/// <summary>
	/// Guild rows, each keyed by a guild id.
	/// </summary>
	public static IEnumerable<object[]> Guild => new[]
	{
		Row(new GmGuildLevelUp { GuildId = 41, Level = 10 }, d => new GmGuildLevelUp(d), p => new object[] { p.GuildId, p.Level }),
		Row(new GmInitGuildPointCollectTime { GuildId = 42 }, d => new GmInitGuildPointCollectTime(d), p => new object[] { p.GuildId }),
		Row(new GmInitGuildPresentTime { GuildId = 43 }, d => new GmInitGuildPresentTime(d), p => new object[] { p.GuildId }),
	};

	/// <summary>
	/// One theory run per Guild row.
	/// </summary>
	[Theory, MemberData(nameof(Guild))]
	public void GuildRebuild(Case payload) { AssertSame(payload); }

	/// <summary>
	/// Event, exchange, treasure, cuisine, bank and mail rows. GmChangeMailState's UniqueId of
	/// 2^33, or 8,589,934,592, is also above the 32-bit range. The Parameters dictionary on
	/// GmGameEventDateUpdate is compared by content.
	/// </summary>
	public static IEnumerable<object[]> WorldAndSystems => new[]
	{
		Row(new GmGameEventDateUpdate { Day = 7, RequestId = 3, Parameters = new Dictionary<byte, object> { { 1, 2 } } }, d => new GmGameEventDateUpdate(d), p => new object[] { p.Day, p.RequestId, p.Parameters }),
		Row(new GmGameEventInit { AvatarUuid = 1001 }, d => new GmGameEventInit(d), p => new object[] { p.AvatarUuid }),
		Row(new GmAreaBonusUpdate { AreaBonusGauge = 75 }, d => new GmAreaBonusUpdate(d), p => new object[] { p.AreaBonusGauge }),
		Row(new GmDefenceEnd { EndType = 2 }, d => new GmDefenceEnd(d), p => new object[] { p.EndType }),
		Row(new GmDefenceRankingUpdate(), d => new GmDefenceRankingUpdate(d)),
		Row(new GmDefenceRewardReset(), d => new GmDefenceRewardReset(d)),
		Row(new GmAddWorldChat { Time = 30 }, d => new GmAddWorldChat(d), p => new object[] { p.Time }),
		Row(new GmExchangeSetPoint { ExchId = 12, Point = 300, UsedTotalPoint = 900 }, d => new GmExchangeSetPoint(d), p => new object[] { p.ExchId, p.Point, p.UsedTotalPoint }),
		Row(new GmExchangeInitAlreadyList { ExchId = 13 }, d => new GmExchangeInitAlreadyList(d), p => new object[] { p.ExchId }),
		Row(new GmTreasureHistoryInitialize { TreasureInitFlag = true, DropInitFlag = true }, d => new GmTreasureHistoryInitialize(d), p => new object[] { p.TreasureInitFlag, p.DropInitFlag }),
		Row(new GmTreasureKeyRecover { RecoverKeyNum = 3 }, d => new GmTreasureKeyRecover(d), p => new object[] { p.RecoverKeyNum }),
		Row(new GmTreasureHuntTrialPointMax(), d => new GmTreasureHuntTrialPointMax(d)),
		Row(new GmTreasureImmobilize { TreasureImmobilize = 1 }, d => new GmTreasureImmobilize(d), p => new object[] { p.TreasureImmobilize }),
		Row(new GmCuisineRecipeSetting { Id = 55, Exp = 120 }, d => new GmCuisineRecipeSetting(d), p => new object[] { p.Id, p.Exp }),
		Row(new GmCuisineRecipeInitialize(), d => new GmCuisineRecipeInitialize(d)),
		Row(new GmCuisineSettingInitialize(), d => new GmCuisineSettingInitialize(d)),
		Row(new GmCultivationTimeRewind { Index = 2, Time = 3600 }, d => new GmCultivationTimeRewind(d), p => new object[] { p.Index, p.Time }),
		Row(new GmBankTimeUpdate { BankType = 1, Day = 30 }, d => new GmBankTimeUpdate(d), p => new object[] { p.BankType, p.Day }),
		Row(new GmInitMaterialPoint(), d => new GmInitMaterialPoint(d)),
		Row(new GmMaxMaterialPoint(), d => new GmMaxMaterialPoint(d)),
		Row(new GmChangeMailState { UniqueId = 1L << 33, MailType = 2, MailState = 1, Limit = 86400 }, d => new GmChangeMailState(d), p => new object[] { p.UniqueId, p.MailType, p.MailState, p.Limit }),
	};

	/// <summary>
	/// One theory run per WorldAndSystems row.
	/// </summary>
	[Theory, MemberData(nameof(WorldAndSystems))]
	public void WorldAndSystemsRebuild(Case payload) { AssertSame(payload); }

	/// <summary>
	/// Each of the three constructors is expected to throw on a dictionary that lacks required
	/// keys; ThrowsAny accepts any exception type, including derived ones.
	/// </summary>
	[Fact]
	public void MissingRequiredKeyLeavesMessageInvalid()
	{
		// Only the CommandId key is present.
		Assert.ThrowsAny<Exception>(() => new GmCommand(new Dictionary<byte, object> { { (byte)GmParameterKeys.CommandId, (byte)1 } }));
		// A response dictionary that holds just key 0x01.
		Assert.ThrowsAny<Exception>(() => new GmCommandResponse(new Dictionary<byte, object> { { 0x01, 9 } }));
		// An empty dictionary for GmChangeMailState.
		Assert.ThrowsAny<Exception>(() => new GmChangeMailState(new Dictionary<object, object>()));

		// The SetValue path reports partial data through its return value and IsValid; if it
		// threw, this test would fail.
		var warp = new GmForcedWarp2();
		// Only ArchetypeId and FieldId are supplied, so the room, channel and position fields stay
		// unset.
		Assert.False(warp.SetValue(new Dictionary<object, object> { { (byte)GmParameterKeys.ArchetypeId, 1 }, { (byte)GmParameterKeys.FieldId, 2 } }));
		// After the failed SetValue, the instance reports itself invalid.
		Assert.False(warp.IsValid);
	}

	[Fact]
	public void NegativeAccountProgressBecomesZero()
	{
		// An AccountProgress of -5 is expected to come back as 0 after the envelope round trip.
		// This row therefore cannot use AssertSame, which requires equal values.
		Assert.Equal(0, Send(new GmChangeAccountProgress { AccountProgress = -5 }, d => new GmChangeAccountProgress(d)).AccountProgress);
	}

	[Fact]
	public void OrbCostumeWithoutModelReadsZero()
	{
		// ChangeModelId is left unset on the sent payload, unlike the GmGetOrbCostume row in
		// Grants, which sets it to 900.
		var back = Send(new GmGetOrbCostume { ItemId = 80001, CapId = new short[] { 1 }, CapVal = new byte[] { 2 } }, d => new GmGetOrbCostume(d));
		// The rebuilt payload is expected to keep ItemId 80001 and to read ChangeModelId as 0.
		Assert.Equal((80001, 0), (back.ItemId, back.ChangeModelId));
	}
}
