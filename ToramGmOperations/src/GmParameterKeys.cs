/*
 * Byte keys of the GM command parameters. ArchetypeId and TargetArchetypeId share 74, and Index
 * and ExchId share 200, so each pair is one key on the wire.
 */
namespace Toram.Gm
{
	public enum GmParameterKeys : byte
	{
		Exp = 27,
		Position = 54,
		FieldId = 60,
		AddItemBagSlotNum = 61,
		AddParameterSlotNum = 62,
		AreaBonusGauge = 63,
		BankType = 64,
		BossRoomUuid = 65,
		FoodPoint = 66,
		GemShard = 67,
		GuildPoint = 68,
		HouseObjCollectedItemNum = 69,
		ObjItemId = 70,
		RecipeId = 72,
		TreasureImmobilize = 73,
		ArchetypeId = 74,
		TargetArchetypeId = 74,
		ItemId = 91,
		RoomType = 105,
		RoomId = 106,
		CommandId = 130,
		CommandData = 131,
		ScenarioProgress = 158,
		AccountProgress = 159,
		Time = 176,
		Day = 196,
		Index = 200,
		ExchId = 200,
		GuildId = 219
	}
}
